/*
 * Keeps an ordered list of widgets without duplicates, with one current cell, and moves focus
 * through it with wrap-around. The current position is held twice, as currentIndex and as the
 * m_currCell reference. SetCurrentIndex and nextCell update both, SetDefault sets only the
 * reference to cell 0, and nextCell recomputes the index from the reference before stepping. A
 * cell must be made current with SetDefault, SetCurrentIndex or SetCurrCellOnFocus before nextCell
 * does anything.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace JoyStick
{
    public class JSStrengthList : JSWidget
    {
        protected JSWidget m_currCell;
        protected System.Collections.Generic.List<JSWidget> m_cells = new System.Collections.Generic.List<JSWidget>();
        private JSPanel parent;
        //List的当前焦点指数
        private int currentIndex;
        public JSStrengthList(JSPanel par)
        {
            this.parent = par;
        }
        public void addCell(JSWidget jb)
        {
            // Duplicates are skipped, so adding the same widget twice leaves one entry and the
            // step order unchanged.
            if (!this.m_cells.Contains(jb))
            {
                this.m_cells.Add(jb);
            }
        }
        public void InitList()
        {
            // Unlike clearList, this also resets currentIndex to 0; neither clears m_currCell.
            this.m_cells.Clear();
            currentIndex = 0;
        }
        public void clearList()
        {
            this.m_cells.Clear();
        }
        public JSWidget GetCellByIndex(int index)
        {
            // An index at or past Count returns null: with 3 cells, index 3 gives null.
            if (m_cells.Count <= index)
            {
                return null;
            }
            return m_cells[index];
        }
        public void SetCurrentIndex(int index)
        {
            // index is not range-checked, so a value outside 0..Count-1 makes the list indexer
            // throw after the old cell has already lost focus.
            if (m_cells.Count == 0)
            {
                return;
            }
            //把当前Items失去焦点
            if (this.m_cells[currentIndex] != null)
            {
                this.m_cells[currentIndex].OnLostFocus();
            }
            currentIndex = index;
            //设置新的Items为当前Items,并获得焦点
            if (this.m_cells[currentIndex] != null)
            {
                this.m_cells[currentIndex].OnFocus();
                m_currCell = this.m_cells[currentIndex];
            }
        }
        public void SetDefault()
        {
            if (this.m_cells.Count <= 0)
            {
                return;
            }
            this.m_currCell = this.m_cells[0];
            if (this.m_currCell != null)
            {
                this.m_currCell.OnFocus();
            }
        }
        public JSWidget getCurrentCell()
        {
            return this.m_currCell;
        }
        public int getCurrentIndex()
        {
            return currentIndex;
        }
        public int getCellNum()
        {
            return this.m_cells.Count;
        }
        public void SetCurrCellOnFocus()
        {
            if (this.m_cells.Count <= 0)
            {
                return;
            }
            this.m_currCell = this.m_cells[currentIndex];
            if (this.m_currCell != null)
            {
                this.m_currCell.OnFocus();
            }
        }
        public void SetCurrCellLostFocus()
        {
            if (this.m_cells.Count <= 0)
            {
                return;
            }
            this.m_currCell = this.m_cells[currentIndex];
            if (this.m_currCell != null)
            {
                this.m_currCell.OnLostFocus();
            }
        }
        /// <summary>
        /// 改变Item项焦点
        /// </summary>
        /// <param name="offset"></param>
        public void nextCell(int offset)
        {
            if (this.m_cells.Count > 0 && this.m_currCell != null)
            {
                // With 4 cells and the current cell at index 3, offset 1 gives 4, which wraps to
                // 0; offset -1 from index 0 wraps to 3.
                currentIndex = this.m_cells.IndexOf(this.m_currCell);
                int nextIndex = currentIndex + offset;
                if (nextIndex >= this.m_cells.Count)
                {
                    nextIndex = 0;
                }
                else if (nextIndex < 0)
                {
                    nextIndex = this.m_cells.Count - 1;
                }
                if (nextIndex >= 0 && nextIndex < this.m_cells.Count)
                {
                    currentIndex = nextIndex;
                    //把当前Items失去焦点
                    this.m_currCell.OnLostFocus();
                    //设置新的Items为当前Items,并获得焦点
                    this.m_currCell = this.m_cells[nextIndex];
                    if (this.m_currCell != null)
                    {
                        this.m_currCell.OnFocus();
                    }
                }
            }
        }
    }

}
