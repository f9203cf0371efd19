// Stand-in for the Atol v10 driver (Atol.Drivers10.Fptr): the constants the wrapper names.
namespace Atol.Drivers10.Fptr
{
    /// <summary>
    /// Codes of parameters, receipt, report, data, payment and tax kinds. Values are distinct within
    /// each kind (they serve as switch labels) and agree with the raw numbers the wrapper sends.
    /// </summary>
    public static class Constants
    {
        // Параметры
        public const int LIBFPTR_PARAM_TEXT = 65536;
        public const int LIBFPTR_PARAM_ALIGNMENT = 65538;
        public const int LIBFPTR_PARAM_RECEIPT_TYPE = 65545;
        public const int LIBFPTR_PARAM_REPORT_TYPE = 65546;
        public const int LIBFPTR_PARAM_SERIAL_NUMBER = 65559;
        public const int LIBFPTR_PARAM_PAYMENT_TYPE = 65564;
        public const int LIBFPTR_PARAM_DEPARTMENT = 65568;
        public const int LIBFPTR_PARAM_TAX_TYPE = 65569;
        public const int LIBFPTR_PARAM_TAX_SUM = 65570;
        public const int LIBFPTR_PARAM_SCALE = 65574;
        public const int LIBFPTR_PARAM_BARCODE = 65576;
        public const int LIBFPTR_PARAM_BARCODE_TYPE = 65577;
        public const int LIBFPTR_PARAM_DATA_TYPE = 65587;
        public const int LIBFPTR_PARAM_DATE_TIME = 65590;
        public const int LIBFPTR_PARAM_SHIFT_STATE = 65592;
        public const int LIBFPTR_PARAM_RECEIPT_NUMBER = 65597;
        public const int LIBFPTR_PARAM_DOCUMENT_NUMBER = 65598;
        public const int LIBFPTR_PARAM_SHIFT_NUMBER = 65599;
        public const int LIBFPTR_PARAM_MODEL_NAME = 65603;
        public const int LIBFPTR_PARAM_SUM = 65613;
        public const int LIBFPTR_PARAM_TABLE = 65618;
        public const int LIBFPTR_PARAM_ROW = 65619;
        public const int LIBFPTR_PARAM_FIELD = 65620;
        public const int LIBFPTR_PARAM_FIELD_VALUE = 65621;
        public const int LIBFPTR_PARAM_FN_DATA_TYPE = 65622;
        public const int LIBFPTR_PARAM_TAG_NUMBER = 65623;
        public const int LIBFPTR_PARAM_TAG_VALUE = 65624;
        public const int LIBFPTR_PARAM_DOCUMENTS_COUNT = 65625;
        public const int LIBFPTR_PARAM_FISCAL_SIGN = 65626;
        public const int LIBFPTR_PARAM_COMMODITY_NAME = 65631;
        public const int LIBFPTR_PARAM_PRICE = 65632;
        public const int LIBFPTR_PARAM_QUANTITY = 65633;

        // Типы чеков
        public const int LIBFPTR_RT_CLOSED = 0;
        public const int LIBFPTR_RT_SELL = 1;
        public const int LIBFPTR_RT_SELL_RETURN = 2;
        public const int LIBFPTR_RT_BUY = 4;
        public const int LIBFPTR_RT_BUY_RETURN = 5;
        public const int LIBFPTR_RT_SELL_CORRECTION = 7;
        public const int LIBFPTR_RT_SELL_RETURN_CORRECTION = 8;
        public const int LIBFPTR_RT_BUY_CORRECTION = 9;
        public const int LIBFPTR_RT_BUY_RETURN_CORRECTION = 10;

        // Отчеты (остальные виды отчетов передаются числом)
        public const int LIBFPTR_RT_CLOSE_SHIFT = 0;

        // Состояния смены
        public const int LIBFPTR_SS_CLOSED = 0;
        public const int LIBFPTR_SS_OPENED = 1;
        public const int LIBFPTR_SS_EXPIRED = 2;

        // Запросы данных ККТ (0 - статус, 2 - версии, 41 - короткий статус передаются числом)
        public const int LIBFPTR_DT_CASH_SUM = 1;
        public const int LIBFPTR_DT_DATE_TIME = 13;
        public const int LIBFPTR_DT_SHIFT_STATE = 14;
        public const int LIBFPTR_DT_RECEIPT_STATE = 15;

        // Запросы данных ФН
        public const int LIBFPTR_FNDT_OFD_EXCHANGE_STATUS = 1;
        public const int LIBFPTR_FNDT_FN_INFO = 2;
        public const int LIBFPTR_FNDT_LAST_DOCUMENT = 5;
        public const int LIBFPTR_FNDT_REG_INFO = 9;

        // Способы оплаты
        public const int LIBFPTR_PT_CASH = 0;
        public const int LIBFPTR_PT_ELECTRONICALLY = 1;
        public const int LIBFPTR_PT_PREPAID = 2;
        public const int LIBFPTR_PT_CREDIT = 3;
        public const int LIBFPTR_PT_OTHER = 4;
        public const int LIBFPTR_PT_6 = 5;
        public const int LIBFPTR_PT_7 = 6;
        public const int LIBFPTR_PT_8 = 7;
        public const int LIBFPTR_PT_9 = 8;
        public const int LIBFPTR_PT_10 = 9;

        // Ставки НДС (без НДС 6, 0% 5, 10/110 4, 20/120 8 передаются числом)
        public const int LIBFPTR_TAX_VAT10 = 2;
        public const int LIBFPTR_TAX_VAT20 = 7;

        // Выравнивание
        public const int LIBFPTR_ALIGNMENT_LEFT = 0;
        public const int LIBFPTR_ALIGNMENT_CENTER = 1;
        public const int LIBFPTR_ALIGNMENT_RIGHT = 2;

        // Штрихкоды
        public const int LIBFPTR_BT_QR = 11;
    }
}
