/*
 * Static helpers for the rest of the game: building resource paths from IDs and names, searching a
 * GameObject hierarchy downward by name or upward by component, and setting a layer across a
 * hierarchy. Other helpers build a flat quad mesh, format second counts as text, read a file and
 * clean user text before display. The only shared state is sEnableLog, which LogError checks
 * alongside its Force argument. The time formatters divide by TimeDefines constants, so their
 * output depends on those values.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace TankUnity {
    public class GameUtil {
        public static bool sEnableLog = false;

        /// <summary>
        /// Repeats the ID as folder and file name, e.g. 12 gives "tanks/12/12".
        /// </summary>
        public static string GetTankPathByID(uint TankID) {
            var ModelAtlasPath = "tanks/" + TankID + "/" + TankID;
            return ModelAtlasPath;
        }

        public static string GetTankPaintPathByID(int ID) {
            var ModelAtlasPath = "Decals/" + ID;
            return ModelAtlasPath;
        }

        public static string GetParticleByID(string ParticleName) {
            var ModelAtlasPath = "particles/" + ParticleName + "/" + ParticleName;
            return ModelAtlasPath;
        }

        /// <summary>
        /// GetComponentsInChildren includes Root itself and skips inactive objects, so the first
        /// active match in search order wins; null when nothing matches.
        /// </summary>
        public static GameObject FindSubGameObject(GameObject Root, string Name) {
            var Components = Root.GetComponentsInChildren<Transform>();
            for (var i = 0; i < Components.Length; i++) {
                if (Components[i].name == Name) {
                    return Components[i].gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks Obj first, then each ancestor up to the root, returning the nearest T or null.
        /// </summary>
        public static T GetComponentUp<T>(GameObject Obj) where T : MonoBehaviour {
            for (var Trans = Obj.transform; Trans != null; Trans = Trans.parent) {
                var Component = Trans.GetComponent<T>();
                if (Component != null) {
                    return Component;
                }
            }
            return null;
        }

        public static void Log(string Message, bool Force = true) {
        }

        public static void LogWarning(string Message, bool Force = true) {
        }

        public static void LogError(string Message, bool Force = true) {
            // Force defaults to true, so errors reach TankLog unless a caller passes false while
            // sEnableLog is off.
            if (Force || sEnableLog) {
                TankLog.Instance().LogError(Message);
            }
        }

        public static void SetLayer(GameObject Root, int Layer) {
            // Inactive descendants are not returned by GetComponentsInChildren here, so they keep
            // their old layer.
            var Trans = Root.GetComponentsInChildren<Transform>();
            for (var i = 0; i < Trans.Length; i++) {
                Trans[i].gameObject.layer = Layer;
            }
        }

        /// <summary>
        /// width and height are half-extents: the quad spans 2*width by 2*height, centred on the
        /// origin in the XY plane.
        /// </summary>
        public static Mesh CreateMesh(float width, float height) {
            var Mes = new Mesh();
            var Triangles = new int[6];
            var Vertices = new Vector3[4];
            var UV = new Vector2[4];

            Vertices[0] = new Vector3(-width, -height, 0);
            Vertices[1] = new Vector3(width, -height, 0);
            Vertices[2] = new Vector3(-width, height, 0);
            Vertices[3] = new Vector3(width, height, 0);

            // Vertex 1 at (+w,-h) gets (0,1) and vertex 2 at (-w,+h) gets (1,0), so u runs along y
            // and v along x.
            UV[0] = Vector2.zero;
            UV[1] = Vector2.up;
            UV[2] = Vector2.right;
            UV[3] = Vector2.up + Vector2.right;

            // Two triangles, 1-2-0 and 3-2-1, share the diagonal between vertices 1 and 2.
            Triangles[0] = 1;
            Triangles[1] = 2;
            Triangles[2] = 0;
            Triangles[3] = 3;
            Triangles[4] = 2;
            Triangles[5] = 1;

            Mes.vertices = Vertices;
            Mes.triangles = Triangles;
            Mes.uv = UV;
            Mes.RecalculateNormals();

            return Mes;
        }

        /// <summary>
        /// Zero-valued units are left out, so 0 seconds gives an empty string and exactly one day
        /// plus one hour gives the day and hour parts with no minutes or seconds.
        /// </summary>
        public static string GetSecondsToString(int time) {
            var Result = string.Empty;

            int Temp;

            var DayTime = time/TimeDefines.DAY_SECONDS;
            if (DayTime != 0) {
                Result += DayTime + Str.L("天");
            }

            //小时
            time = time%TimeDefines.DAY_SECONDS;
            Temp = time/TimeDefines.HOUR_SECONDS;
            if (Temp != 0) {
                Result += Temp + Str.L("小时");
            }

            //分钟
            time = time%TimeDefines.HOUR_SECONDS;
            Temp = time/TimeDefines.MIN_SECONDS;
            if (Temp != 0) {
                Result += Temp + Str.L("分");
            }

            //秒钟
            Temp = time%TimeDefines.MIN_SECONDS;
            if (Temp != 0) {
                Result += Temp + Str.L("秒");
            }
            return Result;
        }

        public static string GetSecondsTimeShow(int time) {
            var Result = string.Empty;

            // Shows only the largest unit that reaches 1, rounded to the nearest whole by
            // Convert.ToInt32, e.g. 1.6 days prints 2 days; zero or negative time gives an empty
            // string.
            var DayTime = (float) time/TimeDefines.DAY_SECONDS;
            if (DayTime > 0) {
                if (DayTime >= 1) {
                    Result += Convert.ToInt32(DayTime) + Str.L("天");
                } else //小时
                {
                    var HourTime = (float) time/TimeDefines.HOUR_SECONDS;
                    if (HourTime >= 1) {
                        Result += Convert.ToInt32(HourTime) + Str.L("小时");
                    } else //分钟
                    {
                        time = time%TimeDefines.HOUR_SECONDS;
                        var MinTime = (float) time/TimeDefines.MIN_SECONDS;
                        if (MinTime > 0) {
                            if (MinTime >= 1) {
                                Result += Convert.ToInt32(MinTime) + Str.L("分钟");
                            } else //秒钟
                            {
                                // Reached only when time is under one minute, so the remainder is
                                // time itself, printed as a float.
                                var Temp = (float) time%TimeDefines.MIN_SECONDS;
                                Result += Temp + Str.L("秒");
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Builds a zero-padded clock string: 7 minutes 9 seconds gives "00:07:09", or "07:09" when
        /// tShowOther is false; hours are not capped, so 100 hours prints "100:".
        /// </summary>
        public static string NewGetSecondsToString(int time, bool tShowOther = true) {
            var Str = string.Empty;
            string TempStr;
            //小时
            int Temp = time/TimeDefines.HOUR_SECONDS;
            if (Temp > 0) {
                if (Temp >= 10) {
                    Str += Temp + ":";
                } else {
                    TempStr = Str;
                    Str = TempStr + "0" + Temp + ":";
                }
            } else if (tShowOther) {
                Str += "00:";
            }

            //分钟
            time = time%TimeDefines.HOUR_SECONDS;
            Temp = time/TimeDefines.MIN_SECONDS;
            if (Temp > 0) {
                if (Temp >= 10) {
                    Str += Temp + ":";
                } else {
                    TempStr = Str;
                    Str = TempStr + "0" + Temp + ":";
                }
            } else {
                Str += "00:";
            }

            //秒钟
            Temp = time%TimeDefines.MIN_SECONDS;
            if (Temp > 0) {
                if (Temp >= 10) {
                    Str += Temp;
                } else {
                    Str += "0" + Temp;
                }
            } else {
                Str += "00";
            }
            return Str;
        }

        public static string GetFileString(string Path) {
            var Str = string.Empty;
            // A missing file returns an empty string rather than throwing.
            if (File.Exists(Path)) {
                var FileStream = File.OpenRead(Path);
                var StreamIO = new StreamReader(FileStream);
                Str = StreamIO.ReadToEnd();
                StreamIO.Close();
            }

            return Str;
        }

        //特殊字符过滤
        public static string CharacterFilter(string str) {
            var message = string.Empty;
            //去除前后空格
            message = str.Trim();
            // Steps run in order: after Trim, "[" and CR/LF are removed, each run of spaces
            // collapses to one through the ( )\1+ backreference, and TrieFilter masks matches with
            // '*' last.
            message = message.Replace("[", string.Empty);
            //去除换行
            message = Regex.Replace(message, @"[\n\r]", string.Empty);
            //合并连续空格
            message = Regex.Replace(message, @"( )\1+", "$1");
            //过滤敏感词
            message = TrieFilter.Instance().Replace(message, '*');

            return message;
        }
    }
}
