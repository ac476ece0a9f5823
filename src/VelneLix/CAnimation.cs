/*
 * Holds one animation as a name, an ordered list of frames and a looping flag that starts false.
 * Frames are appended at the end. Removing a frame by index shifts the later frames down and
 * renames each one after its new position.
 */
using System;
using System.Collections.Generic;

namespace VelneLix
{
    class CAnimation
    {
        List<CFrame> m_lFrameList;
        string m_szAnimationName;
        bool m_bIsLooping;

        public string AnimationName
        {
            get { return m_szAnimationName; }
            set { m_szAnimationName = value; }
        }
        public List<CFrame> FrameList
        {
            get { return m_lFrameList; }
        }
        public Int32 NumFrames
        {
            get { return m_lFrameList.Count; }
        }
        public bool Looping
        {
            get { return m_bIsLooping; }
            set { m_bIsLooping = value; }
        }
        public CAnimation(string szAnimationName)
        {
            m_lFrameList = new List<CFrame>();
            m_szAnimationName = szAnimationName;
            m_bIsLooping = false;
        }
        public void AddFrame(CFrame frame)
        {
            m_lFrameList.Add(frame);
        }
        public void RemoveFrame(Int32 nFrame)
        {
            m_lFrameList.RemoveAt(nFrame);
            // Renaming starts at the removed index because only the frames after it moved; e.g.
            // removing index 1 of four frames renames the old frames 2 and 3 to Frame1 and Frame2.
            for(int a = nFrame; a < m_lFrameList.Count; a++)
            {
                m_lFrameList[a].FrameName = "Frame" + a;
            }
        }
    }
}
