/*
 * Groups a sprite sheet name with a list of animations and passes frame calls to the animation at
 * a given index. Indices are not checked here, so an out-of-range index makes the list access
 * throw. Clear resets the name to empty and empties each animation's frames before dropping the
 * animations.
 */
using System;
using System.Collections.Generic;

namespace VelneLix
{
    class CSprite
    {
        string m_szSpriteSheetName;
        List<CAnimation> m_lAnimationList;

        public string SpriteSheetName
        {
            get { return m_szSpriteSheetName; }
            set { m_szSpriteSheetName = value; }
        }
        public List<CAnimation> AnimList
        {
            get { return m_lAnimationList; }
        }
        public CSprite()
        {
            m_szSpriteSheetName = "";
            m_lAnimationList = new List<CAnimation>();
        }

        public void AddAnimation(CAnimation anim)
        {
            m_lAnimationList.Add(anim);
        }
        public void RemoveAnimation(Int32 nAnimation)
        {
            // The frames are cleared before the animation is dropped, so any other holder of that
            // animation or its FrameList also sees it empty.
            m_lAnimationList[nAnimation].FrameList.Clear();
            m_lAnimationList.RemoveAt(nAnimation);
        }
        public void AddFrame(Int32 nAnimation, CFrame frame)
        {
            m_lAnimationList[nAnimation].AddFrame(frame);
        }
        public CFrame GetFrame(Int32 nAnimation, Int32 nFrame)
        {
            return m_lAnimationList[nAnimation].FrameList[nFrame];
        }
        public void RemoveFrame(Int32 nAnimation, Int32 nFrame)
        {
            // Goes through CAnimation.RemoveFrame so that the later frames are renamed to match
            // their new positions.
            m_lAnimationList[nAnimation].RemoveFrame(nFrame);
        }
        public void Clear()
        {
            m_szSpriteSheetName = "";
            if (m_lAnimationList != null)
            {
                for (int a = 0; a < m_lAnimationList.Count; a++)
                {
                    m_lAnimationList[a].FrameList.Clear();
                }
                m_lAnimationList.Clear();
            }
        }
    }
}
