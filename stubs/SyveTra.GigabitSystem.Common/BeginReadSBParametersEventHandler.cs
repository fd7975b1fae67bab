// Replacement for the maker's handler type of ReadScanBoardParameters.BeginReadScanBoardParamtersEvent.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void BeginReadSBParametersEventHandler(object sender, BeginReadScanBoardParametersArgs e);
}
