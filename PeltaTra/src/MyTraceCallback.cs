/*
 * Delegate used to hand out trace messages as prefix, numeric id and text.
 */
namespace PeltaTra
{
    public delegate void MyTraceCallback(string prefix, int id, string msg);
}
