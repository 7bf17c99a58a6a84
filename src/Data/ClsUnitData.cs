/*
 * Pairs a model name with a unit name.
 */
namespace SoltaRio.Data
{
    public class ClsUnitData
    {
        //型式
        public string Model { get; set; }

        //Unit名
        public string Name { get; set; }
    }
}
