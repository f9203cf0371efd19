/*
 * Exception for reading the value of an Option that holds none.
 */
using System;

namespace Garvanix.Idioms.OptionalValues
{
	public sealed class OptionHasNoValueException : Exception
	{
		public OptionHasNoValueException()
			: base("Option doesn't contain a value.")
		{
		}
	}
}
