/*
 * Contract for classes that carry an arbitrary Tag object.
 */
namespace RenvaRex.Classes
{
    public interface IHiTClass
    {
        object Tag { get; set; }
    }
}
