/*
 * Drive the licence checks through the main window, the registration dialog and the signing
 * helpers, answering modal boxes with Ui.Run and recording their text. Expected texts are
 * ResourceStrings ids written as "s" and seven digits, so the checks are about which message
 * shows. Each test makes a new key pair: keys[0] signs and decodes, keys[1] verifies and encodes,
 * so nothing signed with it can verify against AppKeys.Primary.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Register;
using Register.Crypto.Security;
using Registration;
using StringResources;
using Xunit;

namespace KeyWrok.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// No separator is added, so the path is the start-up folder's path with the text for id
        /// 34984 appended.
        /// </summary>
        private static readonly string LicenceFile = Application.StartupPath + ResourceStrings.xeDcUHZBMQ(34984);

        [Fact]
        public void ExportWithoutLicenceIsRefusedBeforeAnyDialog()
        {
            List<string> seen = new List<string>();
            using (Form1 form = new Form1())
            {
                form.Show();
                // Ui.Run fails on a second modal window, so the refusal must come before any save
                // dialog.
                Ui.Run(() => form.btn_ActionsList.PerformClick(), Ui.Reply(DialogResult.OK, seen));
            }
            Assert.Equal(new[] { "s0000464" }, seen);
        }

        [Fact]
        public void RegistrationDialogShowsTheMachineCodeAndRefusesEmptyAndWrongCodes()
        {
            string[] keys = SignatureVerifier.GetRsaKey();
            List<string> seen = new List<string>();
            string shownCode = null;
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Run(() => Ui.Click(form.chk_FindMaster), dialog =>
                {
                    RegistrationForm registration = (RegistrationForm)dialog;
                    shownCode = registration.TextBox_HddCode.Text;
                    registration.TextBox_RegisterCode.Text = "";
                    registration.Button1.PerformClick();
                    // Signed with a fresh key, this code is refused just like the empty one.
                    registration.TextBox_RegisterCode.Text = SignatureVerifier.GetSignHash(keys[0], shownCode);
                    registration.Button1.PerformClick();
                    registration.Close();
                }, Ui.Reply(DialogResult.OK, seen), Ui.Reply(DialogResult.OK, seen));
                Assert.False(form.isLicensed);
            }
            Assert.Equal(KeyData.Values.Identifier, shownCode);
            Assert.Equal(new[] { "s0035720", "s0035720" }, seen);
            // A refused code leaves no licence file behind.
            Assert.False(File.Exists(LicenceFile));
        }

        [Fact]
        public void StatusButtonShowsTheUnlicensedMessageWithTheMachineCode()
        {
            List<string> seen = new List<string>();
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Run(() => form.btn_Settings.PerformClick(), Ui.Reply(DialogResult.OK, seen));
            }
            // The machine code sits between id texts with no spaces; the 0 after s0003294 belongs
            // to the expected text.
            Assert.Equal("s0000238" + KeyData.Values.Identifier + "s0003168s0003188s0003258s00032940s0003324s0003366s0003428", seen[0]);
        }

        [Fact]
        public void VerifyDataRefusesAMissingLicenceFileAndOneThatDoesNotVerify()
        {
            Assert.False(File.Exists(LicenceFile));
            // With no licence file, verification fails rather than throwing.
            Assert.False(Basis.VerifyData(SharedKeys.AppKeys.Primary));
            string[] keys = SignatureVerifier.GetRsaKey();
            File.WriteAllText(LicenceFile, SignatureVerifier.GetSignHash(keys[0], RegistrationForm.GetHardwareCode()));
            try
            {
                // The file verifies only under the public half of the key that signed it.
                Assert.True(Basis.VerifyData(keys[1]));
                Assert.False(Basis.VerifyData(SharedKeys.AppKeys.Primary));
            }
            finally
            {
                // Deleting in finally keeps later tests from finding a licence.
                File.Delete(LicenceFile);
            }
        }

        [Fact]
        public void SignaturesVerifyOnlyTheSignedContentAndEncryptionRoundTrips()
        {
            string[] keys = SignatureVerifier.GetRsaKey();
            string hash = SignatureVerifier.GetSignHash(keys[0], "machine-1");
            string file = Path.GetTempFileName();
            // The first line is not a signature; VerifydataFile must still find the hash after the
            // carriage return.
            File.WriteAllText(file, "bm90IGEgc2lnbmF0dXJl\r" + hash);
            Assert.True(SignatureVerifier.Verifydata(keys[1], "machine-1", hash));
            Assert.False(SignatureVerifier.Verifydata(keys[1], "machine-2", hash));
            // The signed text after the comma is enough for VerifydataData to match.
            Assert.True(SignatureVerifier.VerifydataData(keys[1], "other,machine-1", hash));
            Assert.False(SignatureVerifier.VerifydataData(keys[1], "machine-2", hash));
            Assert.True(SignatureVerifier.VerifydataFile(keys[1], "machine-1", file));
            Assert.False(SignatureVerifier.VerifydataFile(keys[1], "machine-2", file));
            // A missing file gives false, not an exception.
            Assert.False(SignatureVerifier.VerifydataFile(keys[1], "machine-1", file + ".missing"));
            Assert.Equal("secret", SignatureVerifier.decoder(keys[0], SignatureVerifier.Encoder(keys[1], "secret")));
            File.Delete(file);
        }
    }
}
