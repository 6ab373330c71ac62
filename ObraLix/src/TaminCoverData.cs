/*
 * Holds a name with normal and special counts, prices and sums; nothing here computes or checks
 * the sums.
 */
namespace ObraLix
{
    class TaminCoverData
    {
        public string name;
        public int normalCount;
        public int normalPrice;
        public int normalSumPrice;
        public int specialCount;
        public int specialPrice;
        public int specialSumPrice;
    }
}
