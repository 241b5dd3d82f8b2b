/*
 * Decides at startup whether the program runs as a trial or as activated, and mirrors the result
 * into StaticCommons.Trial._IsTrial. The constructor derives a machine serial from SystemInfo, and
 * derives the expected activation code from that serial. Check() first looks for a key file whose
 * stored serial and code both match these values. If they do not match, it opens a modal
 * Form_Registration, which calls back either to test a typed code, saving it to the key file on
 * success, or to continue as a trial through RunTrialEvent.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ExpoCanina.Trial
{
    public class TrialManager
    {
        public delegate void RunTrialDelegate();

        public delegate void TrialStatusChangedDelegate(bool isTrial);

        private Form_Registration FormReg;

        private readonly string FileName;
        private readonly string SerialNumber = string.Empty;
        private readonly string ActivationNumber = string.Empty;
        public string RegisterName = string.Empty;
        public string RegisterSociety = string.Empty;

        public TrialManager()
        {
            // Reading and writing both use this single path in the user's Personal folder.
            FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ExpoCanina.key";

            string sysNumber = Scrambler.ScrambleFinal(SystemInfo.GetSystemInfo());
            // The serial is the scrambled system info passed through Trimto16, and the activation
            // code below is computed from it, so both are fixed once the constructor ends.
            string serialNumber = Scrambler.Trimto16(sysNumber);
            SerialNumber = serialNumber;

            //con il numero di serie calcolo il numero di attivazione
            string activationNumber = Scrambler.MakePassword(serialNumber);
            string activationNumber1 = Scrambler.ScrambleFinal(activationNumber);
            string accNumber = Scrambler.Trimto16(activationNumber1);
            ActivationNumber = accNumber;
        }

        public string Serial
        {
            get
            {
                return SerialNumber;
            }
        }

        /// <summary>
        /// Raised only from MakeValid, with false, when activation succeeds.
        /// </summary>
        public event TrialStatusChangedDelegate TrialStatusChangedEvent;

        /// <summary>
        /// Raised when the user chooses to continue as a trial from the registration form.
        /// </summary>
        public event RunTrialDelegate RunTrialEvent;

        private bool _IsTrial = true;

        public bool IsTrial
        {
            get
            {
                return _IsTrial;
            }
        }

        public void Check()
        {
            // Resetting to trial first means a missing, unreadable or mismatched key file leaves
            // the program in trial mode.
            _IsTrial = true;
            ExpoCanina.Commons.StaticCommons.Trial._IsTrial = true;

            if (VerifyKeyFile())
            {
                // VerifyKeyFile has already cleared the trial flags, so this call mainly raises
                // TrialStatusChangedEvent for listeners.
                MakeValid(ActivationNumber);
            }
            else
            {
                FormReg = new Form_Registration(this.SerialNumber);
                FormReg.CheckActivationCodeEvent += new Form_Registration.CheckActivationCodeDelegate(formReg_CheckActivationCodeEvent);
                FormReg.RunTrialEvent += new Form_Registration.RunTrialDelegate(formReg_RunTrialEvent);
                // Blocks until the form is closed by one of the two callbacks or by the user.
                FormReg.ShowDialog();
            }
        }

        private bool VerifyKeyFile()
        {
            SerializableInfos ReadInfo = ReadKeyFromFile();
            if (ReadInfo != null)
            {
                // Both stored values must match, so a key file written on a machine with a
                // different serial is rejected.
                if (ReadInfo.Serial == SerialNumber && ReadInfo.ActivationKey == ActivationNumber)
                {
                    RegisterName = ReadInfo.Name;
                    RegisterSociety = ReadInfo.Society;

                    _IsTrial = false;
                    ExpoCanina.Commons.StaticCommons.Trial._IsTrial = false;

                    return true;
                }
                else
                {
                    _IsTrial = true;
                    ExpoCanina.Commons.StaticCommons.Trial._IsTrial = true;

                    return false;
                }
            }
            else
            {
                // A missing or unreadable file returns false without touching the trial flags,
                // which Check already set to true.
                return false;
            }
        }

        private void formReg_RunTrialEvent()
        {
            if (FormReg != null)
            {
                FormReg.Close();
                FormReg.Dispose();
            }

            if (RunTrialEvent != null)
            {
                RunTrialEvent();
            }
        }

        private bool formReg_CheckActivationCodeEvent(string password)
        {
            // Plain string equality, so the typed code must match exactly, including case.
            if (password == ActivationNumber)
            {
                MessageBox.Show("Il codice è valido. Si consiglia di trascrivere il codice e mantenerlo in luogo sicuro.",
                                "Codice attivazione prodotto",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                MakeValid(password);

                // Saving here lets the next Check succeed through VerifyKeyFile without showing
                // the form.
                WriteKeyToFile(password, FormReg.RegisterName, FormReg.RegisterSociety);

                if (FormReg != null)
                {
                    RegisterName = FormReg.RegisterName;
                    RegisterSociety = FormReg.RegisterSociety;

                    FormReg.Close();
                    FormReg.Dispose();

                    _IsTrial = false;
                    ExpoCanina.Commons.StaticCommons.Trial._IsTrial = false;
                }

                return true;
            }
            else
            {
                MessageBox.Show("Il codice immesso non è valido",
                                "Codice attivazione prodotto",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);

                _IsTrial = true;
                ExpoCanina.Commons.StaticCommons.Trial._IsTrial = true;

                return false;
            }
        }

        private void WriteKeyToFile(string password, string regname, string regsociety)
        {
            SerializableInfos info = new SerializableInfos();
            // The file always stores the computed activation code and serial; only name and
            // society come from the caller.
            info.ActivationKey = this.ActivationNumber;
            info.Serial = this.SerialNumber;
            info.Name = regname;
            info.Society = regsociety;

            try
            {
                KeyFileHandler.WriteFile(FileName, info);
            }
            catch (Exception)
            {
                // A write failure is reported but not rethrown, so activation still holds for this
                // session.
                System.Windows.Forms.MessageBox.Show("Impossibile creare un file di chiave");
            }
        }

        private SerializableInfos ReadKeyFromFile()
        {
            object info = null;

            try
            {
                info = KeyFileHandler.ReadFile(FileName);
            }
            catch (System.Exception)
            {
                // Any read exception is reported and then treated like a missing file.
                System.Windows.Forms.MessageBox.Show("File di chiave non valido");
            }

            if (info == null)
            {
                return null;
            }

            // A deserialized object of any other type is ignored and yields null.
            if (info is SerializableInfos)
            {
                return (info as SerializableInfos);
            }

            return null;
        }

        private void MakeValid(string password)
        {
            // When the code does not match, nothing changes and no event fires.
            if (password == ActivationNumber)
            {
                _IsTrial = false;
                ExpoCanina.Commons.StaticCommons.Trial._IsTrial = false;

                if (TrialStatusChangedEvent != null)
                {
                    TrialStatusChangedEvent(false);
                }
            }
        }
    }
}
