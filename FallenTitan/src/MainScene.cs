/*
 * Hides chat, task border and top menu on entering the main scene and records itself as main's
 * current state; a null main or listener does nothing.
 */
using UnityEngine;


    public class MainScene : IMainState
    {
        public MainScene()
        {

        }

        public void EnterScene(MainManage main)
        {
            if (main != null && main.Main_Listen != null)
            {
                main.Main_Listen.HiddenChat(true);
                main.Main_Listen.HiddenTaskBorder(true);
                main.Main_Listen.HiddenTopMenu(true);
                main.m_state = this;
            }
        }
    }
