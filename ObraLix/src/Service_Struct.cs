/*
 * Holds one service record as a value type, so assigning or passing it copies all eight fields.
 */
namespace ObraLix
{
    internal struct Service_Struct
    {
        public int sid;
        public string code;
        public string name;
        public int price;
        public int sick_price;
        public int mr;
        public int calcPercent;
        public int insuranceShare;
    }
}
