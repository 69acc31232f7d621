/*
 * Defines two event-argument classes, each holding a pair of integers named x and y that the
 * constructor copies into public fields; the InheritanceDemand attribute requires any subclass to
 * have full trust.
 */
namespace AxHTTSLib {
    
    
    /// <summary>分发事件参数类型。</summary>
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust")]
    public class _TextToSpeechEvents_ClickInEvent {
        /// <summary>
        /// These are public fields with no validation, so any holder of the instance can overwrite
        /// them after construction.
        /// </summary>
        public int x;
        public int y;
        /// <summary>
        /// 初始化 _TextToSpeechEvents_ClickInEvent 类的新实例。
        /// </summary>
        public _TextToSpeechEvents_ClickInEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>分发事件参数类型。</summary>
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust")]
    public class _TextToSpeechEvents_ClickOutEvent {
        /// <summary>
        /// These are laid out like the fields above, and are likewise writable after construction.
        /// </summary>
        public int x;
        public int y;
        /// <summary>
        /// 初始化 _TextToSpeechEvents_ClickOutEvent 类的新实例。
        /// </summary>
        public _TextToSpeechEvents_ClickOutEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
}
