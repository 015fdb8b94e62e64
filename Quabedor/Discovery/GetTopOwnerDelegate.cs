/*
 * Parameterless callback that returns the top-level owner as an untyped object.
 */
namespace Quabedor.Discovery
{
    public delegate object GetTopOwnerDelegate();
}
