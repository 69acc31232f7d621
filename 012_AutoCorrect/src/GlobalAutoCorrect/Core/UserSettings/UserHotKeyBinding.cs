/*
 * Defines data-contract types that DataContractSerializer can write and read, one hot-key binding
 * (a name, a modifier and a key) and a list of them. The Order values fix the order of the
 * elements in the XML.
 */
using AutoCorrect.Windows.InputHandling;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobalAutoCorrect.Core.UserSettings
{
    [DataContract(Name = "UserHotKeyBinding")]
    public class UserHotKeyBinding
    {
        [DataMember(Name = "HotKeyName", Order = 1)]
        public HotKeyNames HotKeyName;

        [DataMember(Name = "HotKeyModifier", Order = 2)]
        public HotKeyModifiers HotKeyModifier;

        [DataMember(Name = "HotKeyKey", Order = 3)]
        public HotKeyKeys HotKeyKey;

        public UserHotKeyBinding(HotKeyNames HotKeyName, HotKeyModifiers HotKeyModifier, HotKeyKeys HotKeyKey)
        {
            this.HotKeyName = HotKeyName;
            this.HotKeyModifier = HotKeyModifier;
            this.HotKeyKey = HotKeyKey;
        }
    }

    [DataContract(Name = "UserHotKeys")]
    public class UserHotKeys
    {
        [DataMember(Name = "UserHotKeyList", Order = 1)]
        public List<UserHotKeyBinding> UserHotKeyList;

        /// <summary>
        /// The list starts empty rather than null, so callers can add bindings at once.
        /// </summary>
        public UserHotKeys()
        {
            this.UserHotKeyList = new List<UserHotKeyBinding>();
        }
    }
}
