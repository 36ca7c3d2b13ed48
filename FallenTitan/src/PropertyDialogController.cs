/*
 * Controller contract that builds button-to-handler maps for the property and material dialogs.
 */
using System.Collections.Generic;

public interface PropertyDialogController : Controller<Dictionary<FunctionButton, EventHandler>>
{
    Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn();
    Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtn();
}
