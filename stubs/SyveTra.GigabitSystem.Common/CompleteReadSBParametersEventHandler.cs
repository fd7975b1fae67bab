// Replacement for the maker's handler type of ReadScanBoardParameters.CompleteScanBoardParamtersEvent.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void CompleteReadSBParametersEventHandler(object sender, ReadScanBoardParametersCompleteArgs e);
}
