/*
 * Keeps an in-memory list of users (name, print code, type) behind one shared instance and mirrors
 * it to a Users.xml file under the common application data folder. SetupUserList must run first.
 * It fixes the file path, replaces the list with the file's contents if the file exists, then adds
 * a built-in Admin user unless the file already had that name. Each successful AddUser or
 * RemoveUser rewrites the whole file from the list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace QuaroTro {
    [Serializable]
    [Obfuscation(Exclude = true)]
    public class User {

        public string UserName {
            get;
            set;
        }

        public string PrintCode {
            get;
            set;
        }

        public UserType UserType {
            get;
            set;
        }

        public override string ToString() {
            // For the built-in user this gives "Admin (AD, Admin)".
            return UserName + " (" + PrintCode + ", " + UserType + ")";
        }
    }

    public class UserListST {
      public List<User> UserList;

        private static readonly UserListST instance = new UserListST();

        private UserListST() {
            UserList = new List<User>();
        }

        public void SetupUserList() {
            User adminUser = new User();
            adminUser.UserName = "Admin";
            adminUser.PrintCode = "AD";
            adminUser.UserType = UserType.Admin;

            // The path is built from the folder, company and product names, and nothing here
            // creates that folder.
            _userFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\Users.xml";

            DeSerializeUserSettings();
            // Adding after loading means the Admin is appended, and the file rewritten, only when
            // the loaded list has no "Admin". On first start this call creates the file.
            AddUser(adminUser);
        }

        static UserListST() {
        }

        public static UserListST Instance {
            get {
                return instance;
            }
        }

        public User GetUser(string name) {
            
            foreach (User user in UserList) {
                // Names compare with case-sensitive ordinal ==, so "admin" does not match "Admin".
                if (user.UserName == name) {
                    return user;
                }
            }
            return null;
        }



        public bool AddUser(User user) {

            // A duplicate name is refused and nothing is written.
            if (IsUserOnList(user.UserName) == false) {
                UserList.Add(user);
                SerializeUserSettings();
                return true;
            }
            return false;
        }

        private bool IsUserOnList(string name) {
            
            foreach (User user in UserList) {
                if (user.UserName == name) {
                    return true;
                }
            }
            return false;
        }


        public bool RemoveUser(string name) {

            User found = null;

            // The scan continues past a match, so the last entry with that name is the one
            // removed.
            foreach (User user in UserList) {
                if (user.UserName == name) {
                    found = user;
                }
            }

            if (found != null) {
                UserList.Remove(found);
                SerializeUserSettings();
                return true;
            }
            return false;
        }

        string _userFile;

        private void SerializeUserSettings() {

            // File.Create creates or truncates, so the file holds only the current list.
            Stream settingsFile = File.Create(_userFile);

            XmlSerializer xmlFormat = new XmlSerializer(typeof(List<User>));

            xmlFormat.Serialize(settingsFile, UserList);
            settingsFile.Close();
        }


        private void DeSerializeUserSettings() {

            if (File.Exists(_userFile)) {
                using (FileStream settingsFile = new FileStream(_userFile, FileMode.Open)) {

                    XmlSerializer xmlFormat = new XmlSerializer(typeof(List<User>));

                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are rejected and no resolver is set, so the file cannot pull in
                    // external entities.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    XmlReader reader = XmlReader.Create(settingsFile, readerSettings);

                    // This replaces the list object wholesale. A missing file leaves the existing
                    // list untouched.
                    UserList = (List<User>)xmlFormat.Deserialize(reader);

                    reader.Close();
                }
            }
        }

    }

}
