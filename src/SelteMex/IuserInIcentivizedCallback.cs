/*
 * Declares a single-method callback, incentivizeUsers, which takes no arguments and returns
 * nothing.
 */
namespace SelteMex
{
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
