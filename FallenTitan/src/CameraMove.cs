/*
 * Plays a keyframed camera path read from a comma-separated text asset, then returns the transform
 * to its starting pose. startMove is a coroutine: it parses each file name once into a static
 * cache shared by every instance, saves the starting local pose and field of view, and starts
 * playback. Update then advances a clock each frame and interpolates between the two keys around
 * it. When the clock runs out, Update restores the saved state. Start must run before startMove,
 * because startMove uses the transform that Start assigns.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

/// <summary>
/// 相机移动
/// </summary>
class CameraMove : MonoBehaviour
{
    /// <summary>
    /// Set when startMove finishes loading and cleared when Update reaches the full time; while it
    /// is set, a new startMove returns at once.
    /// </summary>
    private bool m_Moving;
    private float m_CurrentTime;
    private float m_FullTime;
    /// <summary>
    /// Index of the key at or before the current time; during one playback it only moves forward.
    /// </summary>
    private int m_CurrentIndex;
    private List<MoveData> m_MoveData;
    private Transform m_Tran;
    /// <summary>
    /// When true, keyframe field-of-view values are applied and the starting value is restored at
    /// the end; Update clears it when playback ends.
    /// </summary>
    private bool m_ChangeDis = false;
	private bool m_LocalTran = false;

    //相机
    private Camera m_Camera;
	/// <summary>
	/// 保存所有的cameraMove数据，从而避免多次读取同一个cameraMove文件
	/// </summary>
	static Dictionary< string, List<MoveData> > s_MoveData = new Dictionary< string, List<MoveData> >();
	
    /// <summary>
    /// 执行相机移动
    /// </summary>
    /// <param name="n">移动数据编号</param>
    /// <param name="changeDis">是否改变视野范围，结束时恢复为初始视野范围</param>
    /// <param name="isLocalTran">是否使用局部坐标</param>
    public IEnumerator startMove(string n, bool changeDis, bool isLocalTran)
    {
        if (m_Moving)
        {
            yield break;
        }

        m_ChangeDis = changeDis;
		m_LocalTran = isLocalTran;
        List<MoveData> data = null;
		
		if (! s_MoveData.TryGetValue( n, out data ))
		{
		
	        StringBuilder path = new StringBuilder();
	        path.AppendFormat("text/cameraMove/{0}.txt", n);
	
	        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
	        yield return StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(holder, path.ToString(), typeof(TextAsset)));
			
			// The cache is checked again after the asynchronous load, because another coroutine
			// may have stored the same name while this one waited, and a second Dictionary.Add
			// with that key would throw.
			if (! s_MoveData.TryGetValue( n, out data ))
			{
				data = new List<MoveData>();
				
		        // A failed load ends the coroutine without caching anything or starting playback.
		        if (holder.obj == null)
		        {
		            Helper.LogWarning("CameraMove info load failed,load txt file failed:" + path);
		            yield break;
		        }
		
		        // Windows line endings become plain newlines so that no field keeps a trailing
		        // carriage return.
		        string[] clipsText = ((TextAsset)(holder.obj)).text.Replace("\r\n", "\n").Split('\n');
		
				
		        for (int i = 0; i < clipsText.Length; ++i)
		        {
		            string line = clipsText[i];
		
		            string[] splitText = line.Split(',');
		
		
		            // Lines with fewer than four fields, such as a blank last line, are skipped;
		            // time and x, y, z are required.
		            if (splitText.Length < 4)
		                continue;
		
					// Example: "0.5,1,2,3,0,90,0,40" gives a key at 0.5 s at (1,2,3), turned 90
					// degrees about y, with field of view 40. Columns past 7 are parsed but
					// ignored.
					MoveData mo = new MoveData();
                    Vector3 localRotation = Vector3.zero;
		            for (int j = 0; j < splitText.Length; ++j)
		            {
		                 // Convert.ToSingle throws on a field that is not a number and reads
		                 // decimals in the current culture.
		                 float tmp = Convert.ToSingle(splitText[j]);
		
		                 switch (j)
		                 {
		                 case 0:     //time
		                     mo.time = tmp;
		                     break;
		
		                 case 1:     //posx
		                     mo.offset.x = tmp;
		                     break;
		                 case 2:     //posy
		                     mo.offset.y = tmp;
		                     break;
		                 case 3:     //posz
		                     mo.offset.z = tmp;
		                     break;
		
		                 case 4://rotationx
		                        localRotation.x = tmp;
		                     break;
		                 case 5://rotationy
		                        localRotation.y = tmp;
		                     break;
		                 case 6://rotationz
		                        localRotation.z = tmp;
		                     break;
		
		                 case 7:     //FocalDistance
		                     mo.focalDistance = tmp;
		                     break;
		                 }
		            }
                    mo.rorate = Quaternion.Euler(localRotation);
		
					data.Add( mo );
		        }
		
		        // Only a non-empty list is cached, so an empty file is read again on the next call
		        // with that name, and playback does not start.
		        if ( data.Count > 0 )
				{
					s_MoveData.Add( n, data );
				}
				else
				{
					yield break;
				}
			}
		}

        m_CurrentTime = 0.0f;
        // Playback runs past the last key by the gap between the last two keys. Keys at 0, 1 and 3
        // s give 3*2 - 1 = 5 s. At least two keys are needed here.
        m_FullTime = data[data.Count - 1].time * 2 - data[data.Count - 2].time;
        // Playback starts from key 0, so the first parsed key is applied.
        m_CurrentIndex = 0;

        m_Moving = true;
        m_MoveData = data;

        // The start pose is saved in local space in both modes, and Update restores it through
        // localPosition and localRotation.
        m_InitVal.offset = m_Tran.localPosition;
        m_InitVal.rorate = m_Tran.localRotation;  

        //相机
        if (m_Camera != null)
        {
            m_InitVal.focalDistance = m_Camera.fieldOfView;  
        }
    }

    void Start()
    {
        m_Tran = transform;

        m_Camera = GetComponent<Camera>();         
    }

    void Update()
    {
        if (!m_Moving)
        {
            return;
        }

        m_CurrentTime += Time.deltaTime;

        // Clamping makes the final frame land exactly on the full time, so the index reaches the
        // last key and the end branch below runs once.
        if (m_CurrentTime >= m_FullTime)
        {
            m_CurrentTime = m_FullTime;
        }



        for (; m_CurrentIndex < m_MoveData.Count - 1; ++m_CurrentIndex)
        {
            if (m_MoveData[m_CurrentIndex + 1].time > m_CurrentTime)
            {
                break;
            }
        }

        if (m_CurrentIndex == m_MoveData.Count - 1)
        {
			if (m_LocalTran)
			{
				m_Tran.localPosition = m_MoveData[m_CurrentIndex].offset;
                m_Tran.localRotation = m_MoveData[m_CurrentIndex].rorate;
			}
			else
			{
           	 	m_Tran.position = m_MoveData[m_CurrentIndex].offset;
            	m_Tran.rotation = m_MoveData[m_CurrentIndex].rorate;
			}
			//焦点距离
			if (m_Camera != null && m_MoveData[m_CurrentIndex].focalDistance != -1)
			{
                if(m_ChangeDis)
				m_Camera.fieldOfView = m_MoveData[m_CurrentIndex].focalDistance;
            }
        }
        else
        {
            MoveData prev = m_MoveData[m_CurrentIndex];
            MoveData next = m_MoveData[m_CurrentIndex + 1];

            // Example: prev at 1 s, next at 3 s and a current time of 2 s give 0.5, so the
            // position is the midpoint and the rotation is halfway along the Lerp.
            float scale = (m_CurrentTime - prev.time) / (next.time - prev.time);

            Vector3 pos = next.offset - prev.offset;
            pos *= scale;
            pos += prev.offset;
			
			if (!m_LocalTran)
			{
            	m_Tran.position = pos;
            	m_Tran.rotation = Quaternion.Lerp(prev.rorate, next.rorate, scale);
			}
			else
			{
				m_Tran.localPosition = pos;
				m_Tran.localRotation = Quaternion.Lerp(prev.rorate, next.rorate, scale);
			}
			//焦点距离
			if (m_Camera != null && prev.focalDistance != -1 && next.focalDistance != -1 && m_ChangeDis)
			{
                m_Camera.fieldOfView = (next.focalDistance - prev.focalDistance) * scale + prev.focalDistance;
            }
        }

        // Playback ends by undoing the path: the start local pose comes back and, with changeDis,
        // the start field of view, which is then reset to -1.
        if (m_CurrentTime >= m_FullTime)
        {
            m_Moving = false;

            m_Tran.localPosition = m_InitVal.offset;
            m_Tran.localRotation = m_InitVal.rorate;
            
            //焦点距离                      
            if (m_InitVal.focalDistance != -1 && m_Camera != null && m_ChangeDis)
			{
                m_Camera.fieldOfView = m_InitVal.focalDistance;
                m_InitVal.focalDistance = -1;
            }
            m_ChangeDis = false;
        }
    }


    private MoveData m_InitVal = new MoveData();

    /// <summary>
    /// One key of the path: time in seconds from the start, position, rotation, and an optional
    /// field of view.
    /// </summary>
    class MoveData
    {
        public float time;                  //时间
        public Vector3 offset;              //位置
        public Quaternion rorate;           //旋转
        public float focalDistance = -1;    //焦点距离
    }
}
