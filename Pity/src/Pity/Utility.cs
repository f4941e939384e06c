// Named by a using directive in PIT_36L_Document.cs; it holds no types.
namespace Utility
{
}
