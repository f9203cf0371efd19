using System.ComponentModel;

namespace Open.Kkm.Base {
    /// <summary>Накопленная сессия касового чека (для печати в конце)</summary>
    public class KkmCheckSession : BindingList<KkmCheck> {
    }
}
