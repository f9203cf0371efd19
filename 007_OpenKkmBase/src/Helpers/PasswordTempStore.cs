using System;

namespace Open.Kkm.Base.Helpers {
    /// <summary>
    /// Класс для временной смены пароля в операторе using, хранит предыдущий пароль
    /// </summary>
    public class PasswordTempStore : IDisposable {
        /// <summary>
        /// Holds whatever password was current before, typed as object. The caller restores it.
        /// </summary>
        public object PreviousPassword { get; set; }

        public PasswordTempStore() { }
        public PasswordTempStore(object iPassword) {
            this.PreviousPassword = iPassword;
        }

        public void Dispose() {
        }
    }
}
