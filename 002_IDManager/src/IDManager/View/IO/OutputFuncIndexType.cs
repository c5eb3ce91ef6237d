/*
 * Declares three output indexes, Out1 to Out3, numbered 0 to 2.
 */
namespace IDManager.View.IO {
    enum OutputFuncIndexType {
        Out1,
        Out2,
        Out3,
    }
}
