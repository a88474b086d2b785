/*
 * Declares an empty reader class with only a parameterless constructor.
 */
namespace SelsaRio.Config.Readers
{
	internal class CalReader
	{
		public CalReader()
		{
		}
	}
}
