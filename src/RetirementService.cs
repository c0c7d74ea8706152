/*
 * Static ServiceRetirement slot shared by all callers; null until something assigns it.
 */
using NORVATECService;

namespace App2
{
	internal sealed class RetirementService
	{
		internal static ServiceRetirement Value;
	}
}
