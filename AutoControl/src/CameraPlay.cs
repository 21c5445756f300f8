/*
 * Starts HaiKangCamNew video streams in PictureBoxes and moves a picture box between an enlarged
 * view inside a panel and its cell in a TableLayoutPanel. PlayCamera keeps open cameras in two
 * parallel queues and releases the oldest once more than eight are open. CamerRec relies on
 * locations and sizes that InitCamerLoation and initPanelLoation must store first, in static
 * dictionaries shared by every instance. The device overrides do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace AutoControl
{
    class CameraPlay : device
    {
        /// <summary>
        /// 记录视频窗格坐标
        /// </summary>
        private static Dictionary<Point, Point> SavePoint = new Dictionary<Point, Point>();
        /// <summary>
        /// Maps a panel to the panel whose size an enlarged picture box takes; initPanelLoation
        /// stores each panel against itself.
        /// </summary>
        private static Dictionary<Panel, Panel> SavePanelPoint = new Dictionary<Panel, Panel>();

        /// <summary>
        /// Original locations in the order given to InitCamerLoation; CamerRec indexes it and uses
        /// element 0 for the enlarged X position.
        /// </summary>
        private Point[] pic;
        private Point pl;
        /// <summary>
        /// Counts CamerRec calls on this instance, not per picture box, so odd and even calls
        /// alternate whichever box is passed.
        /// </summary>
        int recCount = 0;

        /// <summary>
        /// Cameras and their device IDs are enqueued and dequeued together, so the heads of both
        /// queues belong to the same camera.
        /// </summary>
        Queue<HaiKangCamNew> CameraNew = new Queue<HaiKangCamNew>();
        Queue<int> CamerIndex = new Queue<int>();


        public CameraPlay()
        {
        }

        /// <summary>
        /// 播放摄像头
        /// </summary>
        /// <param name="pb"></param>
        public bool PlayCamera(string address, int port, string username, string passwd, PictureBox pb)
        {
            try
            {
                string ip = address;
                int por = port;
                string name = username;
                string pwd = passwd;
                // A null address passes this test but fails the next; an empty or null user name
                // or password returns false without creating a camera.
                if (ip != "")
                {
                    if (ip != null && ip != string.Empty && ((name != "" && pwd != "") && (name != null && pwd != null)))
                    {
                        HaiKangCamNew cam = new HaiKangCamNew(address, port, username, passwd);
                      
                        cam.Start();

                        cam.PlayVideo(pb);
                        CameraNew.Enqueue(cam);
                        CamerIndex.Enqueue(cam.camera.DeviceID);
                        // The ninth stream releases the oldest camera (not the SDK, which the
                        // others still use); after ten calls cameras three to ten stay open.
                        if (CamerIndex.Count > 8) //如果摄像头显示个数超过8个
                        {
                            HaiKangCamNew oldest = CameraNew.Dequeue();
                            int  oldestID= CamerIndex.Dequeue();
                            oldest.Release(oldestID);
                        }

                        return true;
                    }
                    return false;

                }
                return false;
            }
            catch (Exception ex)
            {


                return false;
            }



        }



        public void CamerRec(PictureBox pb, int index, Panel panel, TableLayoutPanel tabpl)
        {
            try
            {
                // Odd counts enlarge pb into the panel and even counts put it back in its grid
                // cell, e.g. the first call enlarges and the second restores.
                recCount++;
                if (recCount % 2 != 0)
                {
                    pb.Parent = panel;
                    pb.BringToFront();
                    // Needs initPanelLoation for this panel first; otherwise the lookup throws
                    // after pb has already moved into the panel, and the catch leaves it there at
                    // its old size.
                    pb.Width = SavePanelPoint[panel].Width;
                    pb.Height = SavePanelPoint[panel].Height;
                    pb.Location = new Point(pic[0].X, 0);

                }
                else
                {
                    //海康视频大小
                    if (pb.Name == "pb_camerone")
                    {
                        // Each known name maps to a fixed column and row of tabpl, e.g.
                        // pb_camerathree goes to column 0, row 1; any other name is not moved
                        // back.
                        tabpl.Controls.Add(pb, 0, 0); ;
                    }
                    if (pb.Name == "pb_cameratwo")
                    {
                        tabpl.Controls.Add(pb, 1, 0);
                    }
                    if (pb.Name == "pb_camerathree")
                    {
                        tabpl.Controls.Add(pb, 0, 1);
                    }
                    if (pb.Name == "pb_camerafour")
                    {
                        tabpl.Controls.Add(pb, 1, 1);
                    }

                    if (pb.Name == "pb_camerafive")
                    {
                        tabpl.Controls.Add(pb, 0, 2);
                    }
                    if (pb.Name == "pb_camerasix")
                    {
                        tabpl.Controls.Add(pb, 1, 2);
                    }
                    if (pb.Name == "pb_cameraserven")
                    {
                        tabpl.Controls.Add(pb, 0, 3);
                    }
                    if (pb.Name == "pb_cameraeight")
                    {
                        tabpl.Controls.Add(pb, 1, 3);
                    }
                    // index must lie within pic, so only 0 works after the single-box
                    // InitCamerLoation.
                    pb.Width = SavePoint[pic[index]].X;
                    pb.Height = SavePoint[pic[index]].Y;

                }
            }
            catch (Exception ex)
            {


            }
        }


        public void InitCamerLoation(PictureBox pic1)
        {
            try
            {
                pic = new Point[]
               {

            pic1.Location

               };

                // A location already stored keeps its first size, so later calls for the same spot
                // do not overwrite it.
                addSavePoint(pic[0], new Point(pic1.Width, pic1.Height));
            }
            catch (Exception ex)
            {


            }

        }

        public void initPanelLoation(Panel panel)
        {
            addSavePanelPoint(panel, panel);

        }


        public void InitCamerLoation(PictureBox pic1, PictureBox pic2, PictureBox pic3, PictureBox pic4)
        {
            try
            {
                pic = new Point[]
              {


            pic1.Location,
            pic2.Location,
            pic3.Location,
            pic4.Location
              };

                addSavePoint(pic[0], new Point(pic1.Width, pic1.Height));
                addSavePoint(pic[1], new Point(pic2.Width, pic2.Height));
                addSavePoint(pic[2], new Point(pic3.Width, pic3.Height));
                addSavePoint(pic[3], new Point(pic4.Width, pic4.Height));
            }
            catch (Exception ex)
            {

            }

        }

        public void addSavePoint(Point location, Point size)
        {


            if (SavePoint.ContainsKey(location))
            {

            }
            else
            {

                SavePoint.Add(location, size);
            }
        }

        public void addSavePanelPoint(Panel panel, Panel sizePanel)
        {


            if (SavePanelPoint.ContainsKey(panel))
            {

            }
            else
            {

                SavePanelPoint.Add(panel, sizePanel);
            }
        }

        #region override

        public override void CheckState()
        {
        }

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public override void Write()
        {
        }

        public override void Read()
        {
        }
        #endregion
    }
}
