/*
 * Turns arena buff messages into particles and a list of buff rows on screen. OnReceiveBufferMsg
 * routes each command. View messages, which name any object by objid, only switch particles on the
 * player manager under an "id_objid" key. Hero messages record the local hero's buffs in
 * BufferContainer and keep rows from the mEmptyBufferLists pool in step with them.
 * OnUpdateBufferList lays the recorded buffs out in arrival order, and a new hero buff also
 * triggers an extra sound and effect through CommanderUIEffectManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
namespace TankUnity
{
    /// <summary>
    /// One buff on the local hero, keyed by the server id. mUIBuffer is the pooled row it currently
    /// shows in, or null while it has none.
    /// </summary>
    public class BufferSource
    {
        public string Id;//从服务器广播的id
        public int StdId;
        public DateTime EndTime;
        public int SourceId;
        public bool IsRemove;
        public UIBuffer mUIBuffer;
        public string mBufferName;
        public string mBgSpName;
        public int num; //buffer数量,叠加
        public int mDura;//服务器过来的剩余时间

        /// <summary>
        /// Callers pass Dura already cut down to whole seconds. num starts at 1, and BufferUpdate
        /// raises it each time the same id arrives again.
        /// </summary>
        public BufferSource(string Id, int StdId, int Dura, int SourceId)
        {
            this.Id = Id;
            this.StdId = StdId;
            num = 1;
            this.mDura = Dura;
            IsRemove = false;
        }

        public void OnResetTime(int time)
        {
            mDura = time;
        }

        public bool HasMBuffer()
        {
            return mUIBuffer != null;
        }
    }

    public class BufferContainer
    {
        /// <summary>
        /// OnlyBufferIds maps id strings to BufferSource objects, and TimeBufferLists holds the
        /// same ids in arrival order. The hero add and delete paths change both together, and
        /// OnUpdateBufferList relies on every listed id having an entry.
        /// </summary>
        public Hashtable OnlyBufferIds = new Hashtable();//单英雄的
        public List<string> TimeBufferLists = new List<string>();//单英雄的
        public Hashtable viewBuffList = new Hashtable();//所有英雄

        public BufferContainer()
        {
        }

        public void Clear()
        {
            viewBuffList.Clear();
            TimeBufferLists.Clear();
            OnlyBufferIds.Clear();
        }

    }

    public class BufferShow
    {
        /// <summary>
        /// A single shared instance made at type load. Its container keeps its contents until Clear
        /// is called.
        /// </summary>
        private static BufferShow mBufferShow = new BufferShow();
        public static BufferShow Instance()
        {
            return mBufferShow;
        }

        public BufferContainer mBufferContainer = new BufferContainer();
        /// <summary>
        /// Pool of inactive row objects carrying a UIBuffer, assigned from outside. While it is
        /// null, a hero add is dropped entirely and a hero list is recorded without layout.
        /// </summary>
        public List<GameObject> mEmptyBufferLists;

        public BufferShow()
        {
        }


        public void OnReceiveBufferMsg(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            // Commands not listed here fall to default and are ignored.
            switch ((uint)Msg.mCmd)
            {
                case (uint)ArenaMsgCmd.SM_HERO_ADDBUFF:
                    OnReceiveHeroAddBuff(mPlayerManager, Msg);
                    break;
                case (uint)ArenaMsgCmd.SM_HERO_DELBUFF:
                    OnReceiveHeroDelBuff(mPlayerManager, Msg);
                    break;
                case (uint)ArenaMsgCmd.SM_HERO_BUFFLIST:
                    OnReceiveHeroBuffList(mPlayerManager, Msg);
                    break;
                case (uint)ArenaMsgCmd.SM_VIEW_ADDBUFF:
                    OnReceiveViewAddBuff(mPlayerManager, Msg);
                    break;
                case (uint)ArenaMsgCmd.SM_VIEW_BUFFLIST:
                    OnReceiveViewBuffList(mPlayerManager, Msg);
                    break;
                case (uint)ArenaMsgCmd.SM_VIEW_DELBUFF:
                    OnReceiveViewDelBuff(mPlayerManager, Msg);
                    break;
                default:
                    break;
            }
        }
		

        //所有角色的Buff
        private void  OnReceiveViewAddBuff(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            PROTO_ARENA_BUFF.TSM_VIEW_ADDBUFF mReceiveMsg = (PROTO_ARENA_BUFF.TSM_VIEW_ADDBUFF)Msg.mObj;
            PROTO_ARENA_BUFF.TViewBuff mHeroBuff = mReceiveMsg.buff;

            int objId = Convert.ToInt32(mReceiveMsg.objid);
            int id = Convert.ToInt32(mHeroBuff.id);
            int stdId = Convert.ToInt32(mHeroBuff.stdid);

            BufferData mBufferData = DataManager.GetBufferData(stdId);
            if (mBufferData == null)
            {
                // Buffs with no table data or no effect id produce no particle and no error.
                return;
            }
            string effectId = mBufferData.EffectId;
            if (String.IsNullOrEmpty(effectId))
            {
                return;
            }
            if (mPlayerManager != null)
            {                
                // The particle key joins buff id and object id: buff 12 on object 3 gives "12_3".
                // The view delete path builds the same key to switch it off.
                mPlayerManager.EnableBufferParticle(id + "_" + objId, objId, GameUtil.GetParticleByID(effectId), stdId);
            }
        }

        //所有角色的Buff
        private void  OnReceiveViewDelBuff(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            //除了自己其他人的Buff
            PROTO_ARENA_BUFF.TSM_VIEW_DELBUFF mReceiveMsg = (PROTO_ARENA_BUFF.TSM_VIEW_DELBUFF)Msg.mObj;
            uint removeId = mReceiveMsg.id;
            mPlayerManager.DisableBufferParticle(removeId + "_" + (int)mReceiveMsg.objid);
        }

        //所有角色的Buff
        private void  OnReceiveViewBuffList(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            PROTO_ARENA_BUFF.TSM_VIEW_BUFFLIST mReceiveMsg = (PROTO_ARENA_BUFF.TSM_VIEW_BUFFLIST)Msg.mObj;
            //所有buff信息
            int objId = Convert.ToInt32(mReceiveMsg.objid);
            List<PROTO_ARENA_BUFF.TViewBuff> mViewBuffs = mReceiveMsg.buffs;
            for (int i = 0,size = mViewBuffs.Count; i < size; i++)
            {
                PROTO_ARENA_BUFF.TViewBuff mHeroBuff = mViewBuffs[i];
                int id = Convert.ToInt32(mHeroBuff.id);
                int stdId = Convert.ToInt32(mHeroBuff.stdid);
                // As in the single-add path, a missing BufferData skips this buff.
                BufferData mBufferData = DataManager.GetBufferData(stdId);
                if (mBufferData == null)
                {
                    continue;
                }
                string effectId =  mBufferData.EffectId;
                if (String.IsNullOrEmpty(effectId))
                {
                    continue;
                }
                mPlayerManager.EnableBufferParticle(id + "_" + objId, objId, GameUtil.GetParticleByID(effectId), stdId);
            }
        }

        public void OnReceiveHeroAddBuff(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            // Without a row pool the message is dropped before anything is recorded, so the buff
            // does not enter the container either.
            if (mEmptyBufferLists == null)
            {
                return;
            }

            PROTO_ARENA_BUFF.TSM_HERO_ADDBUFF mReceiveMsg = (PROTO_ARENA_BUFF.TSM_HERO_ADDBUFF)Msg.mObj;
            PROTO_ARENA_BUFF.THeroBuff mHeroBuff = mReceiveMsg.buff;
            int id = Convert.ToInt32(mHeroBuff.id);
            int stdId = Convert.ToInt32(mHeroBuff.stdid);
            // dura arrives in milliseconds and is truncated to seconds. 2500 gives 2, and 800
            // gives 0, which is raised to 1 so a short buff still gets a time.
            int dura = Convert.ToInt32(mHeroBuff.dura) / 1000;
            if (dura == 0)
            {
                dura = 1;
            }
            int sourceId = -1;
            // If converting sourceid throws, the buff is kept with sourceId -1.
            try
            {
                sourceId = Convert.ToInt32(mHeroBuff.sourceid);
            }
            catch (Exception)
            {
                sourceId = -1;
            }

            BufferUpdate(mPlayerManager, "" + id, stdId, dura, sourceId);
            OnUpdateBufferList();
            // The extra sound and effect are looked up by stdId and aimed at the local player's
            // index.
            OnBufferAdditionalEffect(mPlayerManager, ArenaPlayerManager.GetPlayerIndex(), stdId);
        }

        public void OnReceiveHeroDelBuff(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            PROTO_ARENA_BUFF.TSM_HERO_DELBUFF mReceiveMsg = (PROTO_ARENA_BUFF.TSM_HERO_DELBUFF)Msg.mObj;

            int removeId = Convert.ToInt32(mReceiveMsg.id);
            if (!mBufferContainer.OnlyBufferIds.ContainsKey(removeId + ""))
            {
                GameUtil.LogError("移除 buffer id =" + removeId + "找不到！", true);//真的找不到会导致程序暂停，需要打开
                return;
            }

            BufferSource mBufferSource = (BufferSource)mBufferContainer.OnlyBufferIds[removeId + ""];
            mBufferSource.IsRemove = true;

            // The entry leaves both collections together, keeping them in step for
            // OnUpdateBufferList.
            mBufferContainer.OnlyBufferIds.Remove(mBufferSource.Id + "");
            mBufferContainer.TimeBufferLists.Remove(mBufferSource.Id);
            if (mBufferSource.HasMBuffer())
            {
                // The row is hidden, returned to the pool and unlinked, so the next layout can
                // hand it to another buff.
                mBufferSource.mUIBuffer.gameObject.SetActive(false);
                mEmptyBufferLists.Add(mBufferSource.mUIBuffer.gameObject);
                mBufferSource.mUIBuffer = null;
            }
            // The relayout moves the remaining rows up into the freed slot.
            OnUpdateBufferList();

            if (mPlayerManager != null)
            {
                // Hero particles are keyed by the bare id, the same key BufferUpdate used to
                // enable them.
                mPlayerManager.DisableBufferParticle("" + mBufferSource.Id);
            }
        }

        private void OnReceiveHeroBuffList(ArenaPlayerManager mPlayerManager, MessageObject Msg)
        {
            PROTO_ARENA_BUFF.TSM_HERO_BUFFLIST mReceiveMsg = (PROTO_ARENA_BUFF.TSM_HERO_BUFFLIST)Msg.mObj;
            List<PROTO_ARENA_BUFF.THeroBuff> mHeroBuffs = mReceiveMsg.buffs;
            PROTO_ARENA_BUFF.THeroBuff mHeroBuff = null;
            for (int i = 0; i < mHeroBuffs.Count; i++)
            {
                mHeroBuff = mHeroBuffs[i];
                int id = Convert.ToInt32(mHeroBuff.id);
                int stdId = Convert.ToInt32(mHeroBuff.stdid);
                // Unlike the single add path there is no minimum here: a dura under 1000 ms gives
                // 0 seconds.
                int dura = Convert.ToInt32(mHeroBuff.dura) / 1000;
                int sourceId = -1;
                try
                {
                    sourceId = Convert.ToInt32(mHeroBuff.sourceid);
                }
                catch (Exception)
                {
                    sourceId = -1;
                }

                BufferUpdate(mPlayerManager, "" + id, stdId, dura, sourceId);
            }
            // Buffs are recorded even without a pool, so they show at the next layout run once a
            // pool exists.
            if (mEmptyBufferLists != null)
            {
                OnUpdateBufferList();
            }
        }

        /// <summary>
        /// Adds or refreshes one hero buff. A repeated id resets the time and raises num, keeping
        /// the stdId and source of the first arrival. A new id goes into both collections. Name and
        /// background are set only when table data is found; otherwise the entry stays recorded
        /// without them.
        /// </summary>
        private void BufferUpdate(ArenaPlayerManager mPlayerManager, string id, int stdId, int dura, int sourceId)
        {
            BufferSource bufferSource = null;
            if (mBufferContainer.OnlyBufferIds.ContainsKey(id))//有的时候服务器广播2个相同的SM_HERO_ADDBUFF协议
            {
                bufferSource = (BufferSource)mBufferContainer.OnlyBufferIds[id];
                bufferSource.OnResetTime(dura);
                bufferSource.num++;
            }
            else
            {
                bufferSource = new BufferSource(id, stdId, dura, sourceId);
                mBufferContainer.OnlyBufferIds.Add(bufferSource.Id, bufferSource);
                mBufferContainer.TimeBufferLists.Add(bufferSource.Id);
            }

            BufferData mBufferData = DataManager.GetBufferData(stdId);
            if (mBufferData == null)
            {
                GameUtil.LogError("BufferData 找不到id = " + stdId, true);//真的找不到会导致程序暂停，需要打开
                return;
            }

            string effectId = mBufferData.EffectId;
            if (!String.IsNullOrEmpty(effectId) && (mPlayerManager != null) )
            {
                // The particle sits on the local player's index and is keyed by the bare id.
                mPlayerManager.EnableBufferParticle(id, ArenaPlayerManager.GetPlayerIndex(), GameUtil.GetParticleByID(effectId), stdId);
            }

            bufferSource.mBufferName = mBufferData.BufferName;
            // An IsGain above 1 picks the red background, so 2 gives red while 0 or 1 gives green.
            bufferSource.mBgSpName = mBufferData.IsGain > 1 ? "buff_bg_red" : "buff_bg_green";
        }

        /// <summary>
        /// Lays out up to eight rows in TimeBufferLists order. A buff without a row takes the first
        /// pooled one, appears at x 0 and tweens to x 300. A buff that already has a row tweens to
        /// its new slot. Rows sit at y = 60 - 35 * slot, so slots 0, 1 and 7 land at 60, 25 and
        /// -185.
        /// </summary>
        private void OnUpdateBufferList()
        {           
            List<string>  lists = mBufferContainer.TimeBufferLists;
            int num = lists.Count;
            int arrLen = 0;
            for(int i = 0;i<num;i++)
            {
                // Once eight rows are placed, the rest of the list is left without rows.
                if(arrLen>=8)
                {
                    return; 
                }
                BufferSource bufferSource = (BufferSource)mBufferContainer.OnlyBufferIds["" + lists[i]];
                if (!bufferSource.HasMBuffer())
                {
                    if (mEmptyBufferLists.Count <= 0)
                    {
                        // With the pool empty this buff is skipped without using a slot, so the
                        // next buff that has a row takes that slot.
                        continue;
                    }

                    bufferSource.mUIBuffer = mEmptyBufferLists[0].GetComponent<UIBuffer>();
                    bufferSource.IsRemove = false;
                    mEmptyBufferLists.RemoveAt(0);

                    bufferSource.mUIBuffer.gameObject.SetActive(true);
                    bufferSource.mUIBuffer.transform.localPosition = new Vector3(0, 60 - 35 * arrLen, 0);
                    TweenPosition.Begin(bufferSource.mUIBuffer.gameObject, 0.3f, new Vector3(300, 60 - 35 * arrLen, 0));

                }
                else
                {
                    bufferSource.IsRemove = false;
                    bufferSource.mUIBuffer.gameObject.SetActive(true);
                    TweenPosition.Begin(bufferSource.mUIBuffer.gameObject, 0.3f, new Vector3(300, 60 - 35 * arrLen, 0));
                }
              
                UIBuffer mUI = bufferSource.mUIBuffer;
                mUI.gameObject.SetActive(true);
                mUI.transform.localScale = Vector3.one;
                mUI.MBuffer.spriteName = bufferSource.mBgSpName;

                if (bufferSource.num > 1)
                {
                    // A repeated buff shows its count, for example the name followed by "x3" after
                    // three arrivals of one id.
                    mUI.MName.text = bufferSource.mBufferName + "x" + bufferSource.num;
                }
                else
                {
                    mUI.MName.text = bufferSource.mBufferName;
                }
                // TweenBuffer receives the source and the row's time label, which the row finds
                // and positions on first access.
                TweenBuffer.Begin(bufferSource.mUIBuffer.gameObject, bufferSource, bufferSource.mUIBuffer.MTime);
                // arrLen counts only rows actually placed, and it sets both the slot height and
                // the eight-row limit.
                arrLen++;
            }
        }

        private void OnBufferAdditionalEffect(ArenaPlayerManager playerManager, int playerIndex, int bufferId)
        {
            BufferAdditionalData mData = BufferAdditionalDataManager.GetAdditionalData(bufferId);
            if (mData != null)
            {
                PlayBufferSound(playerManager, playerIndex, mData.BufferSoundFilePath);
                PlayBufferEffect(playerManager, playerIndex, mData.EffectName, mData.EffectFilePath);
            }
        }

        private void PlayBufferSound(ArenaPlayerManager playerManager, int PlayerIndex, string soundFilePath)
        {
            playerManager.OnPlayCommanderSound(PlayerIndex, soundFilePath);
        }

        private void PlayBufferEffect(ArenaPlayerManager playerManager, int PlayerIndex, string effectName, string effectFilePath)
        {
            // The manager is published in its Start, so the effect is skipped until a
            // CommanderUIEffectManager has started.
            CommanderUIEffectManager mManager = CommanderUIEffectManager.GetCurrentUIEffectManager();
            if (mManager != null)
            {
                mManager.PlayEffec(effectName, effectFilePath);
            }
        }
    }
}
