/*
 * Holds one model-list row: a model name and its code.
 */
namespace SoltaRio.Data
{
    public class ClsModelData
    {
        //型式
        public string Model { get; set; }

        //コード
        public string Code { get; set; }
    }
}
