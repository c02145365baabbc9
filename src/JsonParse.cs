using LitJson;

/// <summary>
/// The JSON of every request and answer, over LitJson.
/// </summary>
public static class JsonParse
{
    public static string Serialize(object obj)
    {
        return JsonMapper.ToJson(obj);
    }

    public static T Deserialize<T>(string json)
    {
        return JsonMapper.ToObject<T>(json);
    }
}
