using System;

namespace Garvanix.Idioms.OptionalValues
{
	/// <summary>
	/// An optional value: Some(value) or None. default(Option&lt;T&gt;) is None.
	/// </summary>
	public struct Option<T> : IOption
	{
		public static readonly Option<T> None = default(Option<T>);

		private readonly bool _hasValue;
		private readonly T _value;

		public Option(T value)
		{
			_hasValue = true;
			_value = value;
		}

		public bool HasValue
		{
			get { return _hasValue; }
		}

		public T Value
		{
			get
			{
				if (!_hasValue)
					throw new OptionHasNoValueException();
				return _value;
			}
		}

		object IOption.Value
		{
			get { return Value; }
		}

		public Option<R> Select<R>(Func<T, R> selector)
		{
			return _hasValue ? new Option<R>(selector(_value)) : Option<R>.None;
		}

		/// <summary>
		/// True for None, as nothing breaks the predicate.
		/// </summary>
		public bool All(Func<T, bool> predicate)
		{
			return !_hasValue || predicate(_value);
		}

		public R Aggregate<R>(Func<T, R> some, Func<R> none)
		{
			return _hasValue ? some(_value) : none();
		}

		public static implicit operator Option<T>(T value)
		{
			return new Option<T>(value);
		}

		public static implicit operator Option<T>(Option none)
		{
			return None;
		}
	}

	/// <summary>
	/// Option.None converts to an empty Option&lt;T&gt; of any T; Some builds a filled one.
	/// </summary>
	public struct Option
	{
		public static readonly Option None = default(Option);

		public static Option<T> Some<T>(T value)
		{
			return new Option<T>(value);
		}
	}
}
