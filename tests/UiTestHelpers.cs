using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Dorvanex.Kkm.Manager.UI;
using Open.Kkm.Manager.Properties;
using ProfileManager = Open.Kkm.Manager.KkmManager;

namespace KkmManager.Tests
{
	// Общее для тестов программы: поля форм, пункты ленты, запуск и закрытие главного окна, ответы на модальные окна
	internal static class UiTestHelpers
	{
		internal static T Get<T>(object iObject, string iField)
		{
			return (T)iObject.GetType().GetField(iField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(iObject);
		}

		internal static void Click(object iForm, string iItem)
		{
			Get<BarItem>(iForm, iItem).PerformClick();
			Application.DoEvents();
		}

		// Профили, как их читает программа при запуске: из файла настроек
		internal static void LoadProfiles()
		{
			OptionsKkm.Default.Reload();
			ProfileManager.Current = (ProfileManager)Activator.CreateInstance(typeof(ProfileManager), true);
		}

		// Главное окно, как его открывает Program.Main, с профилями из файла настроек
		internal static frmMain StartMain()
		{
			LoadProfiles();
			var main = new frmMain();
			main.Show();
			Application.DoEvents();
			return main;
		}

		// Закрывает главное окно и ленту эмулятора
		internal static void CloseMain(frmMain iMain)
		{
			iMain.Close();
			iMain.Dispose();
			foreach (var tape in Application.OpenForms.OfType<Open.Kkm.Base.frmTape>().ToList())
				tape.Close();
		}

		// Модальные окна, открытые во время iAction, получают iAnswer (окно видно тесту)
		internal static List<Form> Answering(Action iAction, Action<Form> iAnswer)
		{
			var seen = new List<Form>();
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !seen.Contains(x));
					if (dialog == null) return;
					seen.Add(dialog);
					iAnswer(dialog);
				};
				timer.Start();
				iAction();
			}
			return seen;
		}
	}
}
