// Stand-in for the Atol v10 driver (Atol.Drivers10.Fptr): the driver object, talking to a register simulated in memory.
namespace Atol.Drivers10.Fptr
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Driver object. Keeps the single settings, the input parameters of the next command, the
    /// results of the last ones and the last error; the commands themselves run on the register.
    /// </summary>
    public class Fptr : IFptr
    {
        // Один регистратор на процесс: все объекты драйвера работают с одним и тем же устройством
        private static readonly Register Device = new Register();

        private readonly Dictionary<string, string> pendingSettings = new Dictionary<string, string>();
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private readonly List<KeyValuePair<int, object>> inputs = new List<KeyValuePair<int, object>>();
        private readonly Dictionary<int, object> outputs = new Dictionary<int, object>();
        private int lastErrorCode;
        private string lastErrorDescription = Register.NoErrorText;
        private bool opened;

        public string version()
        {
            // Returns a fixed text, whereas the real driver reports the version of its installed
            // library.
            return "10.0.0 (эмулятор)";
        }

        /// <summary>
        /// Shows the applied settings as plain text in a message box and ignores parentType and
        /// parent. The real driver opens its own settings dialog instead.
        /// </summary>
        public int showProperties(int parentType, IntPtr parent)
        {
            var text = string.Join("\r\n", settings.Select(x => x.Key + " = " + x.Value));
            var res = MessageBox.Show(text, "Свойства драйвера ККТ", MessageBoxButtons.OKCancel);
            return res == DialogResult.OK ? 1 : 0;
        }

        public bool isOpened()
        {
            return opened;
        }

        public int errorCode()
        {
            return lastErrorCode;
        }

        public string errorDescription()
        {
            return lastErrorDescription;
        }

        public int resetError()
        {
            lastErrorCode = 0;
            lastErrorDescription = Register.NoErrorText;
            return 0;
        }

        public void setSingleSetting(string key, string value)
        {
            pendingSettings[key] = value;
        }

        public int applySingleSettings()
        {
            return Run(false, () =>
            {
                string libraryPath;
                if (pendingSettings.TryGetValue("LibraryPath", out libraryPath) && !Directory.Exists(libraryPath))
                    throw new RegisterException(Register.ErrBadParam, string.Format("Не найден каталог библиотек драйвера '{0}'", libraryPath));

                foreach (var setting in pendingSettings)
                    settings[setting.Key] = setting.Value;
                pendingSettings.Clear();
            });
        }

        public int open()
        {
            // Only checks that Port, when set, is 0 to 3, then marks the object opened. Unlike the
            // real driver, it contacts no register, so open does not fail when no device is
            // present.
            return Run(false, () =>
            {
                string port;
                int portNumber;
                // COM, USB, TCP/IP и Bluetooth: 0..3
                if (settings.TryGetValue("Port", out port) && (!int.TryParse(port, out portNumber) || portNumber < 0 || portNumber > 3))
                    throw new RegisterException(Register.ErrBadParam, string.Format("Неверный канал связи '{0}'", port));
                opened = true;
            });
        }

        public int close()
        {
            return Run(false, () => opened = false);
        }

        public void setParam(int paramId, string value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, uint value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, int value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, double value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, bool value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, DateTime value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }
        public void setParam(int paramId, byte[] value) { inputs.Add(new KeyValuePair<int, object>(paramId, value)); }

        public uint getParamInt(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) ? Convert.ToUInt32(value, CultureInfo.InvariantCulture) : 0u;
        }

        public bool getParamBool(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public double getParamDouble(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0d;
        }

        public byte[] getParamByteArray(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) ? (byte[])value : new byte[0];
        }

        public DateTime getParamDateTime(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) ? (DateTime)value : default(DateTime);
        }

        public string getParamString(int paramId)
        {
            object value;
            return outputs.TryGetValue(paramId, out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// Every device command goes to the one static Register shared by all Fptr objects in the
        /// process. Real driver objects each talk to the register their own settings point to.
        /// </summary>
        public int queryData() { return Run(true, () => Device.QueryData(this)); }
        public int fnQueryData() { return Run(true, () => Device.FnQueryData(this)); }
        public int report() { return Run(true, () => Device.Report(this)); }
        public int openShift() { return Run(true, () => Device.OpenShift(this)); }
        public int checkDocumentClosed() { return Run(true, () => Device.CheckDocumentClosed(this)); }
        public int operatorLogin() { return Run(true, () => Device.OperatorLogin(this)); }
        public int openReceipt() { return Run(true, () => Device.OpenReceipt(this)); }
        public int registration() { return Run(true, () => Device.Registration(this)); }
        public int receiptTotal() { return Run(true, () => Device.ReceiptTotal(this)); }
        public int receiptTax() { return Run(true, () => Device.ReceiptTax(this)); }
        public int payment() { return Run(true, () => Device.Payment(this)); }
        public int closeReceipt() { return Run(true, () => Device.CloseReceipt(this)); }
        public int cancelReceipt() { return Run(true, () => Device.CancelReceipt(this)); }
        public int cashIncome() { return Run(true, () => Device.CashIncome(this)); }
        public int cashOutcome() { return Run(true, () => Device.CashOutcome(this)); }
        public int printText() { return Run(true, () => Device.Print(In<string>(Constants.LIBFPTR_PARAM_TEXT))); }
        public int printBarcode() { return Run(true, () => Device.PrintBarcode(this)); }
        public int printCliche() { return Run(true, () => Device.PrintCliche()); }
        public int lineFeed() { return Run(true, () => Device.Print("")); }
        public int processJson() { return Run(true, () => Device.ProcessJson(this)); }
        public int utilTagInfo() { return Run(false, () => Register.TagInfo(this)); }
        public int utilFormTlv() { return Run(false, () => Register.FormTlv(this)); }
        public int utilFormNomenclature() { return Run(false, () => Register.FormNomenclature(this)); }
        public int parseMarkingCode() { return Run(true, () => Register.ParseMarkingCode(this)); }
        public int beginReadRecords() { return Run(true, () => Device.BeginReadRecords(this)); }
        public int readNextRecord() { return Run(true, () => Device.ReadNextRecord(this)); }
        public int endReadRecords() { return Run(true, () => Device.EndReadRecords(this)); }
        public int readDeviceSetting() { return Run(true, () => Device.ReadSetting(this)); }
        public int readDeviceSettingRaw() { return Run(true, () => Device.ReadTable(this)); }
        public int writeDeviceSettingRaw() { return Run(true, () => Device.WriteTable(this)); }

        /// <summary>
        /// Runs one command: clears the last error, refuses device commands without a connection,
        /// turns the register's refusal into -1 with the error kept, and drops the inputs after it.
        /// </summary>
        private int Run(bool iNeedsDevice, Action iCommand)
        {
            resetError();
            try
            {
                if (iNeedsDevice && !opened)
                    throw new RegisterException(Register.ErrNoConnection, "Соединение с ККТ не установлено");
                iCommand();
                return 0;
            }
            catch (RegisterException e)
            {
                lastErrorCode = e.Code;
                lastErrorDescription = e.Message;
                return -1;
            }
            finally
            {
                inputs.Clear();
            }
        }

        internal bool Has(int iParamId)
        {
            return inputs.Any(x => x.Key == iParamId);
        }

        /// <summary> Last value set for the parameter, converted; default when it was not set </summary>
        internal T In<T>(int iParamId)
        {
            if (!Has(iParamId))
                return default(T);
            var value = inputs.Last(x => x.Key == iParamId).Value;
            if (value is T)
                return (T)value;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                throw new RegisterException(Register.ErrBadParam, string.Format("Неверное значение параметра {0}: '{1}'", iParamId, value));
            }
        }

        internal IEnumerable<KeyValuePair<int, object>> Inputs
        {
            get { return inputs; }
        }

        internal void Out(int iParamId, object iValue)
        {
            outputs[iParamId] = iValue;
        }
    }

    /// <summary> A refusal of the register: its error code and text </summary>
    internal class RegisterException : Exception
    {
        public int Code { get; private set; }

        public RegisterException(int iCode, string iMessage) : base(iMessage)
        {
            Code = iCode;
        }
    }
}
