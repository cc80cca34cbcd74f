/*
 * Keeps the current user's hotkey bindings as a list of ShortKey entries, each a title, modifiers,
 * key and id. The list loads lazily on first read of KeyList from a per-account binary file and
 * falls back to eleven built-in defaults when no file exists. SaveUserHotKey writes a list back to
 * that same path. Loading deserializes through a binder that accepts only the listed hotkey types,
 * so a file holding anything else throws SerializationException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eboxcore.util;
using eboxcore.model;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace eboxdraw.tool
{
    [Serializable]
    public class ShortKey
    {
        public ShortKey()
        {
        }

        /// <summary>
        /// Argument order (title, modifiers, key, id) differs from the property order; the defaults
        /// follow this order.
        /// </summary>
        public ShortKey(string title,HotKey.KeyModifiers km , Keys key , int id)
        {
            this.Title = title;
            this.Key = key;
            this.Km = km;
            this.Id=id;
        }
        public string Title
        {
            get;
            set;
        }

        public HotKey.KeyModifiers Km
        {
            get;
            set;
        }

        public Keys Key
        {
            get;
            set;
        }

        /// <summary>
        /// The defaults use 100 to 110, one id per action.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

    }
    public class HotKeyUtil
    {
        private static List<ShortKey> keyList;
        /// <summary>
        /// The first get loads for DM.User.UserAccount, so DM.User must be set by then. Assigning a
        /// list replaces the cache without saving it to disk.
        /// </summary>
        public static List<ShortKey> KeyList{
            get {
                if (keyList==null)
                    keyList = GetKeysFromFile(DM.User.UserAccount);
                return keyList;
            }
            set {
                HotKeyUtil.keyList=value;
            }
        }
        /// <summary>
        /// Builds a new list on every call, so changing the result does not affect later defaults.
        /// </summary>
        public static List<ShortKey> DefaultKeys()
        {
            List < ShortKey> list=new List<ShortKey>();
            list.Add( new ShortKey("器件左移",HotKey.KeyModifiers.None, Keys.Left,100));
            list.Add(new ShortKey("器件右移", HotKey.KeyModifiers.None, Keys.Right,101));
            list.Add(new ShortKey("器件上移", HotKey.KeyModifiers.None, Keys.Up,102));
            list.Add(new ShortKey("器件下移", HotKey.KeyModifiers.None, Keys.Down,103));
            list.Add(new ShortKey("删除器件或连线", HotKey.KeyModifiers.None, Keys.Delete,104));
            list.Add(new ShortKey("画布左移", HotKey.KeyModifiers.Alt, Keys.Left, 105));
            list.Add(new ShortKey("画布右移", HotKey.KeyModifiers.Alt, Keys.Right, 106));
            list.Add(new ShortKey("画布上移", HotKey.KeyModifiers.Alt, Keys.Up, 107));
            list.Add(new ShortKey("画布下移", HotKey.KeyModifiers.Alt, Keys.Down, 108));
            list.Add(new ShortKey("器件旋转", HotKey.KeyModifiers.Ctrl, Keys.D, 109));
            list.Add(new ShortKey("设置连线颜色器件属性", HotKey.KeyModifiers.None, Keys.Enter, 110));
            return list;
        }

        public static List<ShortKey> GetKeysFromFile(string account)
        {
            // DM.UserPath is joined to account by plain concatenation, and then "hotkey.t" is
            // added with Path.Combine.
            string path = Path.Combine(DM.UserPath + account, "hotkey.t");
            if (File.Exists(path))
            {
                using (FileStream fs = File.Open(path, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new ShortKeyBinder();
                    // The cast assumes the file's root object is a List<ShortKey>; any other
                    // allowed root type throws InvalidCastException.
                    List<ShortKey> list = (List<ShortKey>)bf.Deserialize(fs);
                    fs.Close();
                    return list;
                }
            }
            // Reached only when the file is absent. A file that exists but is unreadable throws
            // instead of falling back.
            return DefaultKeys();
        }

        /// <summary>
        /// Creates the account folder if needed; File.Create overwrites any earlier file.
        /// </summary>
        public static void SaveUserHotKey(List<ShortKey> list, string account)
        {
            string path = Path.Combine(DM.UserPath + account, "hotkey.t");
            FileInfo fi = new FileInfo(path);
            if (!fi.Directory.Exists)
                fi.Directory.Create();
            using (FileStream fs = File.Create(path))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, list);
                fs.Close();
            }
        }

        /// <summary>
        /// Used only when reading. Serialize does not consult a binder.
        /// </summary>
        private class ShortKeyBinder : SerializationBinder
        {
            private static readonly Type[] allowed = new Type[]
            {
                typeof(List<ShortKey>),
                typeof(ShortKey),
                typeof(ShortKey[]),
                typeof(HotKey.KeyModifiers),
                typeof(Keys)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the name with throwOnError false, so a type that cannot be found also
                // lands in the throw below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && Array.IndexOf(allowed, type) >= 0)
                    return type;
                throw new SerializationException("Unexpected type in hotkey file: " + typeName);
            }
        }
    }
}
