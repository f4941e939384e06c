// Named by a using directive in PIT_38/Pit_38_Adapter.cs; it holds no types.
namespace Pity.Facade
{
}
