/*
 * Stand-in for the online service's data contracts (the service is not had here; its server's
 * stand-in is OnlineService.cs). Only the contract types that slots in the build name, under the
 * namespace each slot names, with no members, since nothing in the build reads one.
 */
namespace FMRTEService
{
	internal sealed class ServiceContractBonus
	{
	}

	internal sealed class ServiceTacticFamiliarity
	{
	}

	internal sealed class ServiceFutureTransfer
	{
	}

	internal sealed class ServiceFutureTransferContract
	{
	}

	internal sealed class ServiceTeamBasic
	{
	}

	internal sealed class ServiceContractClausule
	{
	}

	internal sealed class ServicePlayerTechnicalAttributes
	{
	}
}

namespace NORVATECService
{
	internal sealed class ServiceRetirement
	{
	}

	internal sealed class ServicePreset
	{
	}
}
