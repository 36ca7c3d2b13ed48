using UnityEngine;
using ZalveFen;

public class AuctionDragRoot : MonoBehaviour {
	//拖动物体的根节点，拖动按鍵时需要這個根節點。
	//方法: 1）UICamera 添加坐標System - Dragdrop root 為AuctionDrapRoot

	//在 任何要拖拽的物体上 添加 UIDraggablePanel
	//在 每个格子(叶子节点)上加 AuctionUiGird 脚本，背包除外
	//在 背包的格子 上加 AuctionBackPackGrid 脚本
	//在 释放背包的人物窗体 加 AuctionHeroDropCell 脚本，


	public static Transform root;

	void Awake()
	{
		// Static, so the last instance to wake wins. It stays null before any Awake.
		root = transform;	
	}
}
