/*
 * Holds the list of KKM connection profiles for the whole process, stored as JSON in the
 * OptionsKkm settings, and turns a chosen profile into a driver object. The static constructor
 * builds the single Current instance. That instance loads the stored list, hooks a handler that
 * saves the list on every list change, makes sure the fixed emulator profile exists, and saves
 * once. Callers look up a profile by name or take the default, which puts the main profile first,
 * and then pass it to CreateKkm. Changes made to a profile's own properties are only written out
 * after SaveProfiles forces a list reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Core.Legacy.Service.Api;
using Garvanix.Extensions;
using JalviRa.Helpers;
using Open.Kkm.Base;
using Open.Kkm.Base.TextKkm;
using Open.Kkm.Common;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;
using Open.Kkm.Manager.Properties;

namespace Open.Kkm.Manager
{
  /// <summary>Менеджер подключений к ККМ</summary>
  public class KkmManager
  {
    public static KkmManager Current { get; set; }
    public BindingList<ConnectionProfile> Profiles { get; set; }

    #region KkmFactory

    static KkmManager()
    {
      // This runs on first use of the type, so reading Current already loads the profiles and
      // saves them to settings.
      Current = new KkmManager();
    }

    // Singleton constructor
    private KkmManager()
    {
      InitProfiles();
    }

    /// <summary>Конструирует инстанс профиля для связи с ККМ</summary>
    public BaseKkm CreateKkm(ConnectionProfile iProfile)
    {
      if (iProfile == null) throw new ArgumentNullException("iProfile", "Передан пустой профиль ККМ");
      // The connection JSON is read here only to get CustomDriverDir, and each driver receives
      // just that folder.
      var connection = JsonConvert.DeserializeObject<BaseKkmSettings>(iProfile.ConnectionString);
      string customDriverDir = connection.CustomDriverDir;

      switch (iProfile.KkmType)
      {
        case KkmType.Atol10: return new Atol.AtolKkm(customDriverDir);
        case KkmType.ShtrihM: return new Shtrih.ShtrihKkm(customDriverDir);
        case KkmType.TextKkm: return new TextKkm(customDriverDir);
        // This is also the branch for a profile with no KkmType set.
        default: throw new ArgumentOutOfRangeException("KkmType", iProfile.KkmType, null);
      }
    }


    #endregion

    #region Методы для работы с Профилями

    private void InitProfiles()
    {
      #region Действия при изменениях в списке

      LoadProfiles();
      // The handler is attached before the default profile is added, so that Add is saved too. An
      // empty list is stored as null rather than "[]".
      Profiles.ListChanged += (s, e) =>
      {
        Properties.OptionsKkm.Default.ConnectionProfilesXml = Profiles.IsNullOrEmpty()
          ? null
          : JsonConvert.SerializeObject(Profiles);
        Properties.OptionsKkm.Default.Save();
      };

      #endregion

      // Начальная(возможно замена настроек при первом запуске после установки)
      AddOrUpdateDefaultProfiles();
      // ConnectionProfile does not implement INotifyPropertyChanged, so changes to the emulator
      // profile's fields raise no ListChanged. The ResetBindings call in SaveProfiles raises a
      // Reset event, and that event makes the handler save.
      SaveProfiles();
    }

    private void LoadProfiles()
    {
      string profJson = Properties.OptionsKkm.Default.ConnectionProfilesXml;
      var jsonSettings = new JsonSerializerSettings();
      // Marking each error as handled stops malformed stored JSON from throwing. The result can
      // then be null, and the code falls back to an empty list.
      jsonSettings.Error = (sender, args) => { args.ErrorContext.Handled = true; };
      Profiles = JsonConvert.DeserializeObject<BindingList<ConnectionProfile>>(profJson, jsonSettings)
                 ?? new BindingList<ConnectionProfile>();
    }

    private void AddOrUpdateDefaultProfiles()
    {
      // SingleOrDefault throws if more than one fixed TextKkm profile is stored.
      var testProfile = Profiles.SingleOrDefault(x => x.KkmType == Open.Kkm.Common.Enums.KkmType.TextKkm && x.IsFixed);
      if (testProfile == null)
      {
        Profiles.Add(new ConnectionProfile
        {
          KkmType = Open.Kkm.Common.Enums.KkmType.TextKkm,
          IsFixed = true,
          Name = "Эмулятор ККМ",
          ConnectionString = GetDefaultTextKkmConnectionString()
        });
      }
      else
      {
        testProfile.KkmType = Open.Kkm.Common.Enums.KkmType.TextKkm;
        testProfile.IsFixed = true;
        testProfile.Name = "Эмулятор ККМ";
        // An existing connection string is kept. Only a blank one is replaced with the default
        // emulator settings.
        if (testProfile.ConnectionString.IsNullOrWhitespace()) testProfile.ConnectionString = GetDefaultTextKkmConnectionString();
      }
      // Если профиль всего один то он по умолчанию
      if (Profiles.Count == 1) Profiles.Single().IsMainProfile = true;
    }

    public void SetAsMainProfile(ConnectionProfile iProfile)
    {
      // The match is on the exact Name, and Single throws when there is no match or more than one.
      // The new flags are not persisted until SaveProfiles is called.
      var selected = Profiles.Single(x => x.Name == iProfile.Name);
      foreach (var profile in Profiles)
      {
        profile.IsMainProfile = ReferenceEquals(profile, selected);
      }
    }

    public void SaveProfiles()
    {
      Profiles.ResetBindings();
    }

    #endregion

    #region Методы вспомогательные

    private static string GetDefaultTextKkmConnectionString()
    {
      var connection = new TextKkmSettings();
      connection.ResetToDefault(false);
      connection.ForceReportPrinting = ForceYesNo.Yes;
      connection.ForceCheckPrinting = ForceYesNo.Yes;
      connection.ShowTapeForm = true;
      connection.ConsoleTapeMode = true;
      // The emulator is set up from its defaults, with check and report printing forced on and the
      // tape shown in a form and in console mode.
      return connection.GetConnectionString();
    }

    #endregion

    public IEnumerable<string> GetProfileNames()
    {
      // Profiles without a type are left out. Main profiles come first, then the rest in ascending
      // KkmType order; the same order picks the default in GetConnectionProfile.
      return Profiles.Where(x => x.KkmType != null)
        .OrderByDescending(x => x.IsMainProfile)
        .ThenBy(x => x.KkmType)
        .Select(x => x.Name);
    }

    public ConnectionProfile GetConnectionProfile(string iProfileName)
    {
      if (Profiles == null || Profiles.IsEmpty())
        throw new Exception("Кассы не зарегистрированы в Менеджере ККМ!");

      // Профиль по умолчанию: Основной -> ККМ -> ;
      // Иначе по названию
      ConnectionProfile profile;
      if (iProfileName.IsNullOrEmpty())
      {
        // With no name given, the result is the first typed profile in GetProfileNames order. It
        // is null if no profile has a type.
        profile = Profiles
          .Where(x => x.KkmType != null)
          .OrderByDescending(x => x.IsMainProfile)
          .ThenBy(x => x.KkmType)
          .FirstOrDefault();
      }
      else
      {
        // Names are trimmed on both sides and compared with EqualsNoCase, so " Kassa1" finds
        // "kassa1".
        var sameNameProfiles = Profiles
          .Where(x => x.Name.Trim().EqualsNoCase(iProfileName.Trim()))
          .ToList();
        if (sameNameProfiles.Count > 1)
          throw new Exception("Обнаружено несколько касс с названием='" + iProfileName +
                              "'.Необходимо оставить только одну из них.");
        if (sameNameProfiles.Count == 0)
        {
          // When the requested name contains this marker phrase, the error blames the user or
          // subject settings instead of a missing register. Both error messages list every
          // registered profile.
          if (iProfileName.ContainsAnyNoCase("касса не настроена для пользователя"))
          {
            throw new Exception(
              "Указаны некорректные параметры пользователя/субъекта в прикладной программе,тк кассы с требуемым идентификатором по текущему пользователю/субъекту не найдены.\r\n" +
              "\r\n" +
              "В Менеджере ККМ зарегистрированы следующие кассы:\r\n" +
              Profiles.Select(x => "'" + x.Name + "' типа " + x.KkmType.DescriptionAttr()).MakeLines() + "\r\n" +
              "Укажите корректные параметры в настройках программы.");
          }

          throw new Exception("Касса с названием='" + iProfileName + "' не зарегистрирована в системе или указаны некорректные параметры.\r\n" +
                              "\r\n" +
                              "Доступны следующие кассы:\r\n" +
                              Profiles.Select(x => "'" + x.Name + "' типа " + x.KkmType.DescriptionAttr()).MakeLines());
        }

        profile = sameNameProfiles.First();
      }

      return profile;
    }

    /// <summary>Тип ККМ</summary>
    public KkmType GetKkmType(string iProfileName)
    {
      // An empty name is rejected here, so unlike GetConnectionProfile this method never falls
      // back to the default profile.
      if (iProfileName.IsNullOrEmpty()) throw new ArgumentNullException("iProfileName");

      var profile = GetConnectionProfile(iProfileName);
      if (!profile.KkmType.HasValue) throw new Exception("У кассы '" + iProfileName + "' не задан или задан некорректно тип кассы");

      return profile.KkmType.Value;
    }

    public string GetDefaultEmulatorKkmProfile()
    {
      // Order of choice: a single TextKkm profile, then the fixed one, then the one named
      // "Эмулятор ККМ", then the first.
      var textKkms = Profiles.Where(x => x.KkmType == KkmType.TextKkm).EnsureStored();
      if (textKkms.Count == 0) throw new Exception("Отсутствуют профили с типом 'Текстовая ККМ'");
      if (textKkms.Count == 1) return textKkms.First().Name;
      // Только один из эмуляторов может стоять как фиксированный
      var fixedTextKkm = textKkms.FirstOrDefault(x => x.IsFixed);
      if (fixedTextKkm != null) return fixedTextKkm.Name;
      // По наименованию
      var nameTextKkm = textKkms.FirstOrDefault(x => x.Name.EqualsNoCase("Эмулятор ККМ"));
      if (nameTextKkm != null) return nameTextKkm.Name;
      return textKkms.First().Name;
    }

    /// <summary>
    /// Программа Менеджер ККМ должна быть уставлена в одну папку и за это отвечает сборка Setup
    /// </summary>
    private string GetKkmManagerExePath()
    {
      string exePath = Service.AppDir.AutoRemoveSlash() + "\\Dorvanex.KKM.Manager.exe";
      // When running from the test project's Debug output, the path goes to the manager project's
      // own Debug build instead.
      if (Service.AppDir.Contains("Sources\\Open.Kkm.Tests\\bin\\Debug"))
        exePath = Service.AppDir.AutoRemoveSlash() + "\\..\\..\\..\\Dorvanex.Kkm.Manager\\bin\\Debug\\Dorvanex.KKM.Manager.exe";
      if (!File.Exists(exePath))
        throw new FileNotFoundException("Файл '" + exePath + "' для запуска не найден на диске.");
      return exePath;
    }

    public void RunKkmManager(string iArguments)
    {
      string exePath = GetKkmManagerExePath();
      // The path is checked for existence first, so a missing exe throws FileNotFoundException
      // before any process is started.
      Process.Start(exePath, iArguments);
    }

    /// <summary>Запуск обновления Менеджера ККМ</summary>
    public void RunUpdate(bool iSilent)
    {
      CreateUpdater().RunUpdate(iSilent);
    }

    /// <summary>Проверка наличия новой версии Менеджера ККМ</summary>
    public bool HasUpdates()
    {
      return CreateUpdater().HasUpdates();
    }

    private static Updater CreateUpdater()
    {
      // A new Updater is built on each call, so a changed UpdateRepository setting takes effect on
      // the next check.
      return new Updater("update.gz", Properties.OptionsKkm.Default.UpdateRepository, "Менеджер ККМ", null);
    }
  }
}
