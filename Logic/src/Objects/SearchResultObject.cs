namespace Logic.Objects
{
    /// <summary>
    /// What kind of object a search hit is.
    /// </summary>
    public enum SearchResultObjectType
    {
        SMS,
        Contact,
        Group
    }

    /// <summary>
    /// One search hit: Type is the heading it is listed under, Value the SMS, contact or group
    /// found, ObjectType the SearchResultObjectType's name.
    /// </summary>
    public class SearchResultObject
    {
        public string Type { get; set; }
        public object Value { get; set; }
        public string ObjectType { get; set; }
    }
}
