/*
 * Keeps one shared record of the logged-in account and the role list received from the server. It
 * can also report which listed role logged off last.
 */
using UnityEngine;
using PBMessage;

public class LoginAccountInfo {
    private static LoginAccountInfo m_instance;
	//账户ID
	public int m_account_id;
	//账户剩余可创建的角色数量
	public int m_role_num;
	//角色选择通过协议拿到的数据
	private GMRoleListEx m_role_list;

    public static LoginAccountInfo GetInstance()
    {
        if(m_instance == null)
        {
            m_instance = new LoginAccountInfo();
        }
        return m_instance;
    }

    public GMRoleListEx Role_List
    {
        get { return m_role_list; }
        set { m_role_list = value; }
    }

    public int GetLastLoginRoleInfo()
    {
        int index = 0;
        int lastlogin_index = -1;
        //最后登陆时间
        if (m_role_list != null && m_role_list.m_RoleSimpleInf != null)
        {
            // Starts at 0, so if every off time is negative the method returns -1, the same as for
            // a null or empty list.
            int lastlogin_level = 0;
            foreach (GMRoleSimpleInfEx temp in m_role_list.m_RoleSimpleInf)
            {
                if (temp == null)
                {
                    continue;
                }
                else
                {
                    Helper.Log("Role LoginOffTime " + temp.mlastLoginOffTime);
                     // The <= comparison lets a later role win a tie. The counter skips null
                     // entries. For example, times [5, null, 9, 9] give counter values 0, 1, 2, so
                     // the method returns 2, not 3.
                     if (lastlogin_level <= temp.mlastLoginOffTime)
                     {
                         lastlogin_level = temp.mlastLoginOffTime;
                         lastlogin_index = index;
                     }
                    ++index;
                }
            }
        }


        return lastlogin_index;
    }

}
