/*
 * Holds one compile-time flag, Conteg, which is fixed to false.
 */
namespace RALLARIO.LocalReader.Base
{
    public class BuildArguments
    {

    
        public const bool Conteg = false;
    }
}
