/*
 * Declares four code kinds with explicit hex values from 0 to 3.
 */
namespace IDManager.View.Bank.Code
{
    internal enum CodeVersionType
    {
        Version1 = 0x0,
        Version2 = 0x1,
        MicroQR = 0x2,
        DataMatrix = 0x3
    }
}
