/*
 * Declares a reader type that holds no state and does no work.
 */
namespace SelsaRio.Config.Readers
{
	class TwistReader
	{
        public TwistReader()
		{
		}
    }
}
