// Stand-in for the Atol v10 driver (Atol.Drivers10.Fptr): the driver interface the wrapper calls.
namespace Atol.Drivers10.Fptr
{
    using System;

    /// <summary>
    /// Commands return 0 on success and a negative number when the register refuses; the reason is
    /// then in errorCode()/errorDescription(). Inputs set by setParam go with the next command,
    /// results are read with getParam* after it.
    /// </summary>
    public interface IFptr
    {
        string version();
        int showProperties(int parentType, IntPtr parent);
        bool isOpened();
        int errorCode();
        string errorDescription();
        int resetError();

        void setSingleSetting(string key, string value);
        int applySingleSettings();
        int open();
        int close();

        void setParam(int paramId, string value);
        void setParam(int paramId, uint value);
        void setParam(int paramId, int value);
        void setParam(int paramId, double value);
        void setParam(int paramId, bool value);
        void setParam(int paramId, DateTime value);
        void setParam(int paramId, byte[] value);

        uint getParamInt(int paramId);
        bool getParamBool(int paramId);
        double getParamDouble(int paramId);
        byte[] getParamByteArray(int paramId);
        DateTime getParamDateTime(int paramId);
        string getParamString(int paramId);

        int queryData();
        int fnQueryData();
        int report();
        int openShift();
        int checkDocumentClosed();
        int operatorLogin();
        int openReceipt();
        int registration();
        int receiptTotal();
        int receiptTax();
        int payment();
        int closeReceipt();
        int cancelReceipt();
        int cashIncome();
        int cashOutcome();
        int printText();
        int printBarcode();
        int printCliche();
        int lineFeed();
        int processJson();
        int utilTagInfo();
        int utilFormTlv();
        int utilFormNomenclature();
        int parseMarkingCode();
        int beginReadRecords();
        int readNextRecord();
        int endReadRecords();
        int readDeviceSetting();
        int readDeviceSettingRaw();
        int writeDeviceSettingRaw();
    }
}
