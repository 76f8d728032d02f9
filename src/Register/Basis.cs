/*
 * Checks whether a signature file in the application's startup folder verifies, under a supplied
 * public key, the serial of the first disk returned by a management query, and can show a
 * registration form that is handed that key. File names, query text and fallback serials all come
 * from resource strings by number.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Register.Crypto.Security;
using Registration;
using StringResources;

namespace Register {
    public class Basis {
        public static bool VerifyData(string RsaPublic) {
            bool flag3 = true;
            // The && short-circuits, so a missing file returns false without reading it.
            if (!(File.Exists(Application.StartupPath + GetResourceString(34984))
                  && SignatureVerifier.VerifydataData(RsaPublic, GetHddSerialNo(), Microsoft.VisualBasic.FileIO.FileSystem.ReadAllText(Application.StartupPath + GetResourceString(34984))))) {
                flag3 = false;
            }
            return flag3;
        }

        private static string GetHddSerialNo() {
            string result;
            try {
                string text = "";
                checked {
                    // Only the first result is used; with no results the serial stays empty.
                    foreach (ManagementBaseObject managementBaseObject in new ManagementObjectSearcher(GetResourceString(35012)).Get()) {
                        text = managementBaseObject[GetResourceString(35082)].ToString().Trim();
                        break;
                    }
                    // Serials shorter than ten characters get a resource string appended, so an
                    // empty one is also extended.
                    if (text.Length < 10) {
                        text += GetResourceString(35110);
                    }
                    result = text;
                }
            } catch (Exception projectError) {
                ProjectData.SetProjectError(projectError);
                result = GetResourceString(35134);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static void ShowRegisterDialog(string RsaPublic) {
            RegistrationForm form = new RegistrationForm();
            // The public key is handed to the form through its LicenseKey property.
            form.LicenseKey = RsaPublic;
            form.ShowDialog();
        }

        private static string GetResourceString(int id) {
            return (string)ResourceStrings.xeDcUHZBMQ(id);
        }
    }
}
