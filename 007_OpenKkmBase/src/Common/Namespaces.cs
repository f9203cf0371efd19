// Пространства имен общей части ККМ, которые подключают файлы Open.Kkm.Base
namespace Open.Kkm.Common.Exceptions { }

namespace Open.Kkm.Common.Interfaces { }

namespace Open.Kkm.Common.AdditionalAtts { }
