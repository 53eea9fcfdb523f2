/*
 * SelteMex.DataPrefs declares no fields or methods.
 */
namespace SelteMex
{
	public class DataPrefs
	{

	}
}
