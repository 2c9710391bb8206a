/*
 * Declares an empty MusicaFactory class whose constructor does nothing.
 */
namespace Framework.Factories.Comunicacao
{
    public class MusicaFactory
    {
        public MusicaFactory()
        {
            
        }
    }
}
