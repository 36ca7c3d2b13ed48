/*
 * Implements a simple state machine where states are registered by an integer type and switched
 * through a pending queue instead of straight away. gotoState only enqueues a registered state,
 * and update first runs the current state, then, if anything is queued, ends it and begins the
 * next one. At most one queued state is applied per update call, so several gotoState calls are
 * worked through over successive updates. Queries differ in which pending entry they report:
 * getCurrentState looks at the newest queued state, getCurrentStateType at the oldest.
 */
using System.Collections.Generic;

/*
 * 状态基类
 */ 
public abstract class State
{
    /// <summary>
    /// Key under which the state is registered in a StateMachine; two states with the same type
    /// cannot both be registered.
    /// </summary>
    private int m_Type;
    
    /*
     * 执行状态函数
     */
    public abstract void update();
    
    /*
     * 开始状态函数
     */ 
    public abstract void begin();
    
    /*
     * 结束状态
     */ 
    public abstract void end();
    
    /*
     * 构造函数
     */ 
    public State(int type)
    {
        m_Type = type;
    }
    
    /*
     * 获得状态类型
     */ 
    public int getType()
    {
        return m_Type;
    }
}

/*
 * 状态机基类
 */ 
public abstract class StateMachine
{
    ///////////////////////////////////
    //成员变量
    
    //状态集合
    protected Dictionary<int, State> m_StateCollect;
    
    //当前状态
    protected State m_CurrentState;
    
    //下一个状态
    List<State> m_NextState = new List<State>();
    
    ///////////////////////////////////
    //成员函数
    public StateMachine()
    {
        m_StateCollect = new Dictionary<int, State>();
        m_CurrentState = null;
    }
    
    /*
     * 运行当前状态
     */
    public virtual void update()
    {
        if(m_CurrentState != null)
        {
            // The current state runs its update before any switch, so a state that calls gotoState
            // during its update still finishes this frame and is ended right after.
            m_CurrentState.update();
        }
        
        // Only one queued state is taken per call: with A and B queued, this call ends the current
        // state and begins A, and the next call runs A.update and then switches to B.
        if(m_NextState.Count != 0)
        {
            //存在等待指向的状态
            if(m_CurrentState != null)
            {
                m_CurrentState.end();
            }
            
            //切换状态
            m_CurrentState = m_NextState[0];
            m_NextState.RemoveAt(0);
            
            //执行状态
            m_CurrentState.begin();
        }
    }
    
    /*
     * 摧毁所有的状态
     */
    protected void destoryAllState()
    {
        // Only drops references and clears the current state; end is not called on anything, and
        // the pending queue is left as it is.
        m_StateCollect.Clear();
        m_CurrentState = null;
    }
    
    /*
     * 获得状态对象
     */
    public State getState(int type)
    {
        if(!m_StateCollect.ContainsKey(type))
        {
            return null;
        }
        
        return m_StateCollect[type];
    }
    
    /*
     * 注册状态对象
     */
    public bool registerState(State state)
    {
        // A type already registered makes this return false and leaves the existing state in
        // place.
        int type = state.getType();
        if(m_StateCollect.ContainsKey(type))
        {
            return false;
        }
        
        m_StateCollect.Add(type, state);
        return true;
    }
    
    /*
     * 注销状态对象
     */
    public bool unregisterState(int type)
    {
        if(!m_StateCollect.ContainsKey(type))
        {
            return false;
        }
        
        // Removing a type does not touch a state that is already current or queued.
        m_StateCollect.Remove(type);
        return true;
    }
    
    /*
     * 修改当前状态
     */
    public virtual bool gotoState(int type)
    {
        // Only registered types can be targeted; an unknown type returns false and queues nothing.
        State state = getState(type);
        if(state == null)
        {
            return false;
        }
        
        State next = nextState ();
        // With nothing queued, asking for the state that is already current is a no-op that still
        // reports success.
        if (next == null) 
        {
            if (m_CurrentState != null && m_CurrentState == state) 
            {
                return true;
            }
        } 
        else if (state == next) 
        {
            return true;
        }
        
        m_NextState.Add(state);
        return true;
    }
    
    /*
     * 返回当前状态
     */
    public State getCurrentState()
    {
        // Reports the most recently queued state, i.e. the one that will be current once the queue
        // is worked through, falling back to the active state.
        if(m_NextState.Count != 0)
        {
            return m_NextState[m_NextState.Count - 1];
        }
        
        return m_CurrentState;
    }
    public State getCurrentState(out bool isActive)
    {
        if(m_NextState.Count != 0)
        {
            // isActive is false when the returned state is still only queued and has not begun
            // yet.
            isActive = false;
            return m_NextState[m_NextState.Count - 1];
        }

        isActive = true;
        return m_CurrentState;
    }
    /*
     * 返回下一个状态
     */
    State nextState()
    {
        if(m_NextState.Count == 0)
        {
            return null;
        }
        
        return m_NextState[0];
    }

    /*
     * 返回当前状态类型 
     * -1表示状态错误
     */
    public int getCurrentStateType()
    {
        // Uses the front of the queue, the next state to become current, not the last one queued
        // as getCurrentState does; -1 means nothing is current or queued.
        if (nextState() != null)
            return nextState().getType();
        else if (m_CurrentState != null)
            return m_CurrentState.getType();
        return -1;
    }
};
