/*
 * Pairs an enroll number with an index, both set in the constructor. SetEmpty sets both to -1 to
 * mark the entry as empty.
 */
namespace ZkUSB_DeviceConnector
{
    public class FingerPrints
    {
        public FingerPrints(int enrollNumber, int index)
        {
            EnrollNumber = enrollNumber;
            Index = index;
        }

        public int EnrollNumber { get; private set; }
        public int Index { get; private set; }

        public void SetEmpty()
        {
            EnrollNumber = -1;
            Index = -1;
        }
    }
}
