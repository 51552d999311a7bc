using System;
using System.Collections.Generic;
using PortableDevices;

namespace SherpaProject
{
    class MtpDevicesList
    {
        private List<PortableDevice> Devices;
        private List<Boolean> ConnectedFlag;
        public int ActiveDeviceIndx;

        public MtpDevicesList()
        {
            Devices = new List<PortableDevice>();
            ConnectedFlag = new List<Boolean>();
            ActiveDeviceIndx = -1;
        }

        [System.Runtime.CompilerServices.IndexerName("DevName")]
        public string this[Int32 Indx]
        {
            get
            {
                return Devices[Indx].FriendlyName;
            }
        }

        public Int32 nmbDevices
        {
            get
            {
                if(Devices == null)
                {
                    return -1;
                }
                return Devices.Count;
            }
        }

        public PortableDevice ActiveDevice
        {
            get
            {
                if (ActiveDeviceIndx >= 0)
                {
                    return Devices[ActiveDeviceIndx];
                }
                else return null;
            }
        }

        public Int32 FindDevices()
        {
            DisconnectAll();
            Devices = new List<PortableDevice>();
            ConnectedFlag = new List<Boolean>();
            ActiveDeviceIndx = -1;
           
            PortableDeviceCollection DevColl= new PortableDeviceCollection();

            DevColl.Refresh();

            for (int i =0; i <= DevColl.Count-1; i++)
            {
 
                DevColl[i].Connect();
                
                PortableDeviceFolder RootFld = DevColl[i].GetContents0();

                if (RootFld.Files.Count !=1 || RootFld.Files[0].Id.Length !=3 || RootFld.Files[0].Id.Substring(1) != ":\\")
                {
                    Devices.Add(DevColl[i]);
                    ConnectedFlag.Add(false);
                }

                DevColl[i].Disconnect();
            }
            return Devices.Count;
        }

        public PortableDevice Connect (Int32 Indx)
        {
            if(ConnectedFlag[Indx] == false)
            {
                Devices[Indx].Connect();
                ConnectedFlag[Indx] = true;
            }

            return Devices[Indx];
        }

        public void Connect(PortableDevice Device)
        {
            for (int i =0; i <= Devices.Count-1; i++)
            {
                if (Devices[i] == Device)
                {
                    Connect(i);
                    break;
                }
            }
        }

        public void ConnectAll()
        {
            for(int i =0; i <= Devices.Count-1; i++ )
            {
                Connect(i);
            }
        }

        public void Disconnect(Int32 Indx)
        {
            if (ConnectedFlag[Indx] == true)
            {
                Devices[Indx].Disconnect();
                ConnectedFlag[Indx] = false;
            }

        }

        public void Disconnect(PortableDevice Device)
        {
            for (int i = 0; i <= Devices.Count - 1; i++)
            {
                if (Devices[i] == Device)
                {
                    Disconnect(i);
                    break;
                }
            }
        }


        public void DisconnectAll()
        {
            for (int i = 0; i <= Devices.Count - 1; i++)
            {
                Disconnect(i);
            }
        }

        public PortableDevice SetActiveDevice(Int32 Indx)
        {
            DisconnectAll();
            ActiveDeviceIndx = Indx;
            return Connect(Indx);
        }


    }
}
