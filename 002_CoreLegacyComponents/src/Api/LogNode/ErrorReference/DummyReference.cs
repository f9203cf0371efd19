/*
 * A reference that just holds a fixed string. GetData returns the string given to the constructor,
 * while MessagePart and ToString both yield a single space.
 */
namespace Core.Legacy.Components.Api.LogNode.ErrorReference
{
    public class DummyReference : BaseReference
    {
        string Data { get;  set; }

        public override string MessagePart
        {
            get { return " "; }
        }

        public DummyReference(string iData)
        {
            this.Data = iData;
        }

        public override string GetData()
        {
            return Data;
        }
        
        public override string ToString()
        {
            return " ";
        }
    }
}
