using System.Data;
using Newtonsoft.Json;

namespace Sylavel.Json
{
    /// <summary>
    /// 对象转 JSON 文本
    /// </summary>
    public static class ToJson
    {
        public static string FToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    /// <summary>
    /// JSON 数组文本转 DataTable
    /// </summary>
    public static class ToJsonNew
    {
        public static DataTable ToDataTable(string json)
        {
            return JsonConvert.DeserializeObject<DataTable>(json);
        }
    }
}
