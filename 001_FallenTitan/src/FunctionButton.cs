public enum FunctionButton
{
	nullBtn = -1,
	compareBtn = 1,
	decomposeBtn,
	equipBtn,
	splitBtn,
	useBtn,
	loseBtn,
	putinBtn,
	uninstallBtn,
	enhanceBtn,
	receiveBtn,
	saleBtn,
	buyBtn,
	unsealBtn,
	outBtn,
	exchangeBtn,
	FixBtn,
	ComposeEquipBtn,
	GotoPatBtn,
	GotoRobBtn,
	GotoPatBtnUpgrade
}
