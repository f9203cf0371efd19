/*
 * Wraps any object together with a caller-supplied accessor, so the error text is read from the
 * object on every GetData call instead of being stored.
 */
using Garvanix.Extensions;
using System;

namespace Core.Legacy.Components.Api.LogNode.ErrorReference
{
    public class ObjectReference:BaseReference
    {
        object Object { get; set; }

        Func<object, string> GetProperty { get; set; }

        public override string ToString()
        {
            if (Object != null) 
                return "{0}".Fmt(Object.ToString());
            return "Ссылка на неопределенный объект с ошибкой";
        }

        public override string GetData()
        {
            // The object goes to the accessor as-is, even when null, so the accessor decides what
            // null yields.
            return GetProperty(Object);
        }
        
        public ObjectReference(object iObject, Func<object,string> iGetProperty)
        {
            Object = iObject;
            GetProperty = iGetProperty;
        }

    }
}
