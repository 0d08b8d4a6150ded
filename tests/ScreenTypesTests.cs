/*
 * Three xUnit tests cover gamepad focus moving through a layer of buttons, fight properties and
 * flags looked up by id, and an item cooldown that counts time already spent. The two tests that
 * need engine time call EngineHost.Boot and set EngineHost.FrameMilliseconds to 0 before they run
 * any frames.
 */
using System.Collections.Generic;
using JoyStick;
using PROTO_ARENA_FIGHTPROP;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ScreenTypesTests
    {
        [Fact]
        public void GamepadLayerWrapsMovesFocusAndConfirmsTheCurrentWidget()
        {
            EngineHost.Boot();
            EngineHost.FrameMilliseconds = 0;
            List<string> events = new List<string>();
            JSLayer layer = new JSLayer();
            for (int i = 0; i < 3; i++)
            {
                JSButton button = new JSButton(new GameObject("Button" + i));
                string name = "b" + i;
                button.onFocus = w => events.Add("focus " + name);
                button.onLostFocus = w => events.Add("lost " + name);
                button.onOK = w => events.Add("ok " + name);
                layer.AddWidget(button);
            }

            // Giving the layer focus focuses its first widget, which records "focus b0".
            layer.OnFocus();
            // Moving back from index 0 wraps to the last of the three buttons. b0 records "lost"
            // and b2 records "focus".
            layer.MoveToNextWidget(-1);
            Assert.Equal(2, layer.getCurrentWidgetIndex());
            // Moving forward from index 2 wraps back to 0.
            layer.MoveToNextWidget(1);
            Assert.Equal(0, layer.getCurrentWidgetIndex());
            // Index 7 is outside the three widgets, so the current index stays 0 and no event is
            // recorded.
            layer.SetActiveWidget(7);
            Assert.Equal(0, layer.getCurrentWidgetIndex());
            // B records nothing. A then confirms the focused b0 and records "ok b0".
            layer.OnButton(JoyStick.Button.B);
            layer.OnButton(JoyStick.Button.A);

            Assert.Equal(new[] { "focus b0", "lost b0", "focus b2", "lost b2", "focus b0", "ok b0" }, events);

            // a pressed list cell confirmed calls its click once
            JSListCellPress cell = new JSListCellPress(new GameObject("Cell"));
            cell.onClick = b => events.Add("click cell");
            cell.OnOK();
            // The predicate form requires exactly one matching entry, so OnOK must call onClick
            // only once.
            Assert.Single(events, e => e == "click cell");
        }

        [Fact]
        public void FightPropertiesAndFlagsAreReadByIdAndAbsentOnesKeepTheDefault()
        {
            List<TFightProp> props = new List<TFightProp>();
            props.Add(new TFightProp { PropID = EmFightProp.EmFightProp_max_hp, Value = 1200 });
            props.Add(new TFightProp { PropID = EmFightProp.EmFightProp_speed, Value = 55800 });
            List<TFightFlag> flags = new List<TFightFlag>();
            flags.Add(new TFightFlag { FlagID = EmFightFlag.EmFightFlag_can_frie, Value = true });

            float maxHp = 1f;
            float fireCd = 3f;
            bool canFire = false;
            bool hidden = false;

            // A property that is present writes its Value into the ref and returns true.
            Assert.True(PropertyParser.ParseProperty(EmFightProp.EmFightProp_max_hp, props, ref maxHp));
            Assert.Equal(1200f, maxHp);
            // An absent id returns false and leaves the ref's earlier 3 untouched. A null list at
            // the next call does the same.
            Assert.False(PropertyParser.ParseProperty(EmFightProp.EmFightProp_fire_cd, props, ref fireCd));
            Assert.Equal(3f, fireCd);
            Assert.False(PropertyParser.ParseProperty(EmFightProp.EmFightProp_max_hp, null, ref maxHp));
            Assert.True(PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_can_frie, flags, ref canFire));
            Assert.True(canFire);
            // A flag missing from the list keeps the default false.
            Assert.False(PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_hide_flag, flags, ref hidden));
            Assert.False(hidden);
        }

        [Fact]
        public void ItemCooldownEndsAfterItsTimeCountingTheTimeAlreadyGone()
        {
            EngineHost.Boot();
            EngineHost.FrameMilliseconds = 0;
            ArenaGood good = new ArenaGood();
            good.cooltime = 1f;
            good.canuse = false;
            good.lastTime = Time.realtimeSinceStartup;

            // After 15 frames the 1 s cooldown has not yet run out.
            EngineHost.Frames(15);
            good.updateTime();
            Assert.False(good.canuse);

            // a cooldown already running on the server for 0.6 s
            good.elapse = 0.6f;
            // The 0.6 s already spent is added to the wait, so the cooldown now ends, and elapse
            // is consumed back to 0.
            good.updateTime();
            Assert.True(good.canuse);
            Assert.Equal(0f, good.elapse);
        }
    }
}
