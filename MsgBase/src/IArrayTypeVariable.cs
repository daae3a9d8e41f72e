namespace Msg
{
    /// <summary>
    /// An array whose element count comes from another data item, SizeProvider.
    /// </summary>
    public interface IArrayTypeVariable //represents array type variable
    {
        SimpleDataItem SizeProvider { get; set; }
        int GetMaxCount(); //returns max elements count in array
    }

















}
