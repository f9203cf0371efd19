/*
 * Singleton strategies for Russian number spelling: Заглавные changes the letter case of a
 * StringBuilder in place, and РодЧисло picks a word's masculine, feminine, neuter or plural form
 * through IИзменяетсяПоРодам. Each strategy is a private nested subclass exposed through one
 * static readonly field, so callers pass these fields rather than create instances.
 */
using System;
using System.Text;
namespace JalviRa.Helpers.RusPropis
{
	public abstract class Заглавные
	{
		public static readonly Заглавные ВСЕ = new _ВСЕ();
		public static readonly Заглавные Нет = new _Нет();
		public static readonly Заглавные Первая = new _Первая();

		/// <summary>
		/// Upper-cases every character in place, using the invariant culture.
		/// </summary>
		private class _ВСЕ : Заглавные { public override void Применить(StringBuilder sb) { for (int i = 0; i < sb.Length; i++)sb[i] = char.ToUpperInvariant(sb[i]); } }
		private class _Нет : Заглавные { public override void Применить(StringBuilder sb) { } }
		/// <summary>
		/// Expects a non-empty builder, since it writes index 0 with no length check.
		/// </summary>
		private class _Первая : Заглавные { public override void Применить(StringBuilder sb) { sb[0] = char.ToUpperInvariant(sb[0]); } }

		public abstract void Применить(StringBuilder sb);
	}

	public abstract class РодЧисло: IЕдиницаИзмерения
	{
		public static readonly РодЧисло Мужской = new _Мужской();
		public static readonly РодЧисло Женский = new _Женский();
		public static readonly РодЧисло Средний = new _Средний();
		public static readonly РодЧисло Множественное = new _Множественное();

		private class _Мужской : РодЧисло { internal override string ПолучитьФорму(IИзменяетсяПоРодам слово) => слово.Мужской; }
		private class _Женский : РодЧисло { internal override string ПолучитьФорму(IИзменяетсяПоРодам слово) => слово.Женский; }
		private class _Средний : РодЧисло { internal override string ПолучитьФорму(IИзменяетсяПоРодам слово) => слово.Средний; }
		private class _Множественное : РодЧисло { internal override string ПолучитьФорму(IИзменяетсяПоРодам слово) => слово.Множественное; }

		internal abstract string ПолучитьФорму(IИзменяетсяПоРодам слово);
		/// <summary>
		/// As an IЕдиницаИзмерения, a bare gender or number returns itself as the РодЧисло and null
		/// for every unit name.
		/// </summary>
		РодЧисло IЕдиницаИзмерения.РодЧисло => this;
		string IЕдиницаИзмерения.ИменЕдин => null;
		string IЕдиницаИзмерения.РодЕдин => null;
		string IЕдиницаИзмерения.РодМнож => null;
	}
}
