/*
 * Stores user settings as Key/Value text rows in a SQLite table, with each query run through
 * ISqlExecution. The constructor maps each UserSettingKeys member to the name in its
 * UserSettingsKeyAttribute, and that name is the stored Key. Set<T> writes types marked
 * [DataContract] as DataContractSerializer XML and anything else through ToString. TryGet<T>
 * reverses this by testing the same attribute on T and using Convert.ChangeType otherwise.
 * HasValue and GetOrDefault build on the private Get, which returns null when no row exists.
 */
using AutoCorrect.Database;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace GlobalAutoCorrect.Core.UserSettings
{
    /// <summary>
    /// Gives an enum member the text used in the Key column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class UserSettingsKeyAttribute : Attribute
    {
        public UserSettingsKeyAttribute(string name)
        {
            this.Name = name;
        }

        public string Name  {
            get; set;
        }
    }

    public class SqlUserSettingsRepository : IUserSettingsRepository, IReadOnlyUserSettingsRepository
    {
        private readonly ISqlExecution sqlExecutior;

        /// <summary>
        /// This map is filled once in the constructor, and every read and write indexes it with the
        /// key.
        /// </summary>
        private Dictionary<UserSettingKeys, string> keySettingToStringMapping = new Dictionary<UserSettingKeys, string>();

        private HashSet<Type> convertableTypes = new HashSet<Type>() { typeof(int), typeof(bool), typeof(float), typeof(string), typeof(long), typeof(double), typeof(DateTime) };

        public SqlUserSettingsRepository(ISqlExecution sqlExecutior)
        {
            this.sqlExecutior = sqlExecutior;

            // Every enum member needs the attribute, because when it is absent attr is null and
            // the constructor throws NullReferenceException.
            foreach (UserSettingKeys settingKey in Enum.GetValues(typeof(UserSettingKeys)))
            {
                var attr = settingKey.GetType().GetMember(settingKey.ToString())[0].GetCustomAttribute<UserSettingsKeyAttribute>(false);

                keySettingToStringMapping.Add(settingKey, attr.Name);
            }
        }

        public void Set(UserSettingKeys key, string value)
        {
            sqlExecutior.Execute(connection =>
            {
                // INSERT OR REPLACE deletes any row that conflicts on a unique constraint before
                // it inserts, so a key backed by one makes writes overwrite its row.
                var updateCommand = new SQLiteCommand(
                        "INSERT OR REPLACE INTO  " + TableNames.UserSettingsTable + " (Key,Value) VALUES (@key,@value)  ",
                        connection);

                updateCommand.Parameters.AddWithValue("@key", keySettingToStringMapping[key]);
                updateCommand.Parameters.AddWithValue("@value", value);
                updateCommand.ExecuteNonQuery();
            });
        }


        public void Set<T>(UserSettingKeys key, T value)
        { 
            string convertedValue = null;
            // The test uses the runtime type of value, so a null value throws
            // NullReferenceException here.
            if(ShouldSerialize(value))
            {
                convertedValue = SerializeObject(value);
            }
            else
            {
                // For example, 42 is stored as "42" and true as "True", and Convert.ChangeType
                // parses both back.
                convertedValue = value.ToString();
            }
            Set(key, convertedValue);
        }

        public bool TryGet<T>(UserSettingKeys key, out T value)
        {
            // Setting the default first means every false return leaves value at default.
            value = default(T);
            var valueAsString = Get(key);
            
            if(valueAsString == null)
            {
                return false;
            }

            try
            {
                // This choice mirrors Set<T>. For example, the stored text "abc" read as int
                // throws FormatException, which the catch turns into false.
                if(ShouldDeSerialize(typeof(T)))
                {
                    value = Deserialize<T>(valueAsString);
                }
                else
                {
                    // Stored text that does not fit T makes this return false.
                    value = (T)Convert.ChangeType(valueAsString, typeof(T));
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is SerializationException)
            {
                value = default(T);
                return false;
            }
            
            return true;
        }

        public bool HasValue(UserSettingKeys key)
        {
            return Get(key) != null;
        }

        public T GetOrDefault<T>(UserSettingKeys key, T defaultValue)
        {
            T value = default(T);
            // A missing row or a row that fails to convert falls back to the default.
            if(!TryGet(key, out value))
            {
                value = defaultValue;
            }

            return value;
        }

        private T Deserialize<T>(string valueAsString)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // The text is written into the stream and the stream is rewound, so the serializer
                // reads the XML from its start.
                using (StreamWriter writer = new StreamWriter(memStream))
                {
                    writer.Write(valueAsString);
                    writer.Flush();
                    memStream.Seek(0, SeekOrigin.Begin);

                    var serializer = new DataContractSerializer(typeof(T));
                    return (T)serializer.ReadObject(memStream);
                }
            }
        }

        private string Get(UserSettingKeys key)
        {
            // Execute hands back the lambda's result, which is null when the key has no row.
            return sqlExecutior.Execute(connection =>
            {
                var updateCommand = new SQLiteCommand(
                        "SELECT Value From " + TableNames.UserSettingsTable + " WHERE Key = @key",
                        connection);

                updateCommand.Parameters.AddWithValue("@key", keySettingToStringMapping[key]);

                using (DbDataReader reader = updateCommand.ExecuteReader())
                {
                    if(!reader.Read())
                    {
                        return null;
                    }
                    return (string)reader["Value"];
                }
            });
        }

        private bool ShouldSerialize<T>(T value)
        {
            return ShouldDeSerialize(value.GetType());
        }

        private bool ShouldDeSerialize(Type type)
        {
            return type.GetCustomAttribute<DataContractAttribute>() != null;
        }

        /// <summary>
        /// The object is serialized as typeof(T), and the stream is rewound before the XML text is
        /// read back out.
        /// </summary>
        public static string SerializeObject<T>(T objectToSerialize)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(memStream, objectToSerialize);
                memStream.Seek(0, SeekOrigin.Begin);

                using (StreamReader reader = new StreamReader(memStream))
                {
                    return reader.ReadToEnd();
                }
            }           
        }

        /// <summary>
        /// This returns true for every key, so no key is refused for writing.
        /// </summary>
        public bool CanSet(UserSettingKeys key)
        {
            return true;
        }
    }
}
