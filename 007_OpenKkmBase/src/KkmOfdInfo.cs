using System.ComponentModel;

namespace Open.Kkm.Base {

    // Информация о ОФД
    public class KkmOfdInfo {
        /// <summary>Количество документов, ожидающих отправки по ккм</summary>
        [DisplayName("Количество неотправленных в ОФД документов")]
        public int UnsentDocCount { get; set; }
    }
}
