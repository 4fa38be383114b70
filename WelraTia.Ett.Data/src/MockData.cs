/*
 * Builds a sample DataRoot holding KNX group addresses, free and three-level KNX address ranges,
 * KNX objects, and DMX channels sorted into DMX groups. Everything is created in one static method
 * and attached to a fresh DataRoot, whose constructor supplies the empty collections being filled.
 * Range starts follow a layout in which a main group spans 2048 addresses and a middle group 256.
 * The sample addresses are chosen to fall inside those ranges.
 */
using System.Collections.Generic;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Data
{
    class MockData
    {
        internal static DataRoot BuildMockData()
        {
            DataRoot newDataRoot = new DataRoot();
            
            //KnxAdressen anlegen.
            KnxAddressData schaltuntergruppe0 = new KnxAddressData();
            // 4353 = 4096 + 256 + 1 is the first address after the start of the middle group range
            // at 4352, within the main group range at 4096. Likewise 5377, 5634 and 5635 fall in
            // the ranges starting at 5376 and 5632.
            schaltuntergruppe0.Address = 4353;
            schaltuntergruppe0.Dpt = Dpt.None;
            schaltuntergruppe0.Name = "Untergruppe0";

            KnxAddressData schaltuntergruppe1 = new KnxAddressData();
            schaltuntergruppe1.Address = 5377;
            schaltuntergruppe1.Dpt = Dpt.None;
            schaltuntergruppe1.Name = "Untergruppe1";

            KnxAddressData schaltuntergruppe2 = new KnxAddressData();
            schaltuntergruppe2.Address = 5634;
            schaltuntergruppe2.Dpt = Dpt.Dimmer;
            schaltuntergruppe2.Name = "Untergruppe2";

            KnxAddressData schaltuntergruppe3 = new KnxAddressData();
            schaltuntergruppe3.Address = 5635;
            schaltuntergruppe3.Dpt = Dpt.Schalter;
            schaltuntergruppe3.Name = "Untergruppe3";

            // This reuses the name Untergruppe1, but entries are added with Address (6401) as key,
            // so the repeated name does not collide.
            KnxAddressData MyWertAddressiss = new KnxAddressData();
            MyWertAddressiss.Address = 6401;
            MyWertAddressiss.Dpt = Dpt.Wert;
            MyWertAddressiss.Name = "Untergruppe1";

            newDataRoot.KnxDataRoot.KnxAdressesList.Add(schaltuntergruppe0.Address, schaltuntergruppe0);
            newDataRoot.KnxDataRoot.KnxAdressesList.Add(schaltuntergruppe1.Address, schaltuntergruppe1);
            newDataRoot.KnxDataRoot.KnxAdressesList.Add(schaltuntergruppe2.Address, schaltuntergruppe2);
            newDataRoot.KnxDataRoot.KnxAdressesList.Add(schaltuntergruppe3.Address, schaltuntergruppe3);
            newDataRoot.KnxDataRoot.KnxAdressesList.Add(MyWertAddressiss.Address, MyWertAddressiss);

            //KnxRanges free 1-er Layer anlegen
            KnxRangeData FreieGruppe = new KnxRangeData();
            // The first free range covers 2 * 1024 * 3 = 6144 addresses from 1, i.e. 1 to 6144.
            // The second therefore starts directly after it at 6145 and covers 6145 to 12288.
            FreieGruppe.StartAddress = 1;
            FreieGruppe.Size = (2 * 1024)*3;
            FreieGruppe.Name = "MyFirstFreeRange";

            KnxRangeData FreieGruppe2 = new KnxRangeData();
            FreieGruppe2.StartAddress = ((2*1024)*3)+1;
            FreieGruppe2.Size = (2 * 1024)*3;
            FreieGruppe2.Name = "MySecondFreeRange";

            newDataRoot.KnxDataRoot.KnxRangesFreeLayerList.Add(FreieGruppe.StartAddress, FreieGruppe);
            newDataRoot.KnxDataRoot.KnxRangesFreeLayerList.Add(FreieGruppe2.StartAddress, FreieGruppe2);

            //KnxObjects anlegen.
            KnxObjectData MyKnxObject = new KnxObjectData();
            MyKnxObject.AssociatedKnxAdressList.Add(schaltuntergruppe1);

            //DmxAdressen/Gruppen
            DmxGroupData MyDmxGroup = new DmxGroupData();
            MyDmxGroup.Description = "meine DMX GRuppe";

            // This group is added first and has no channels, so DmxGroupDataList ends with four
            // groups, the first of them empty.
            newDataRoot.DmxDataRoot.DmxGroupDataList.Add(MyDmxGroup);

            //KnxRanges 3-er Layer anlegen.
            //Hauptgruppe 2.
            KnxRangeData Hauptgruppe2 = new KnxRangeData();
            Hauptgruppe2.Name = "Hauptgruppe 2";
            // Main group starts are multiples of the size 2048: 2 * 2048 = 4096 here and 3 * 2048
            // = 6144 below, so the two ranges meet without overlapping.
            Hauptgruppe2.StartAddress = 4096;
            Hauptgruppe2.Size = 2048;

            //Hauptgruppe 3.
            KnxRangeData Hauptgruppe3 = new KnxRangeData();
            Hauptgruppe3.Name = "Hauptgruppe 3";
            Hauptgruppe3.StartAddress = 6144;
            Hauptgruppe3.Size = 2048;

            //Mittelgruppe 2 1
            KnxRangeData Mittelgruppe21 = new KnxRangeData();
            Mittelgruppe21.Name = "hg 2 mg 1";
            // Middle group starts are the main group start plus index * 256: 4096 + 256 = 4352,
            // 4096 + 5 * 256 = 5376, 4096 + 6 * 256 = 5632, and 6144 + 256 = 6400 for main group
            // 3.
            Mittelgruppe21.StartAddress = 4352;
            Mittelgruppe21.Size = 256;

            //Mittelgruppe 2 5
            KnxRangeData Mittelgruppe25 = new KnxRangeData();
            Mittelgruppe25.Name = "hg 2 mg 5";
            Mittelgruppe25.StartAddress = 5376;
            Mittelgruppe25.Size = 256;

            //Mittelgruppe 2 6
            KnxRangeData Mittelgruppe26 = new KnxRangeData();
            Mittelgruppe26.Name = "hg 2 mg 6";
            Mittelgruppe26.StartAddress = 5632;
            Mittelgruppe26.Size = 256;

            //Mittelgruppe 3 1
            KnxRangeData Mittelgruppe31 = new KnxRangeData();
            Mittelgruppe31.Name = "hg 3 mg 1";
            Mittelgruppe31.StartAddress = 6400;
            Mittelgruppe31.Size = 256;

            //100 einzelne KnxAddressData anlegen.
            for (int ii = 0; ii < 100; ii++)
            {
                KnxAddressData MyKnxAdressiss = new KnxAddressData();
                // The loop yields 6402 to 6501 (6402 + 99), all inside 6400 to 6655 of the range
                // named hg 3 mg 1 and none equal to an earlier key, so the Add meets no duplicate.
                // Names run from Untergruppe0 to Untergruppe99 and repeat names used above.
                MyKnxAdressiss.Address = (ushort)(6402 + ii);
                MyKnxAdressiss.Dpt = Dpt.None;
                MyKnxAdressiss.Name = "Untergruppe" + ii;

                newDataRoot.KnxDataRoot.KnxAdressesList.Add(MyKnxAdressiss.Address, MyKnxAdressiss);
            }

            //Alles zusammenbauen.
            Hauptgruppe2.Childelements.Add(Mittelgruppe21.StartAddress, Mittelgruppe21);
            Hauptgruppe2.Childelements.Add(Mittelgruppe25.StartAddress, Mittelgruppe25);
            Hauptgruppe2.Childelements.Add(Mittelgruppe26.StartAddress, Mittelgruppe26);
            Hauptgruppe3.Childelements.Add(Mittelgruppe31.StartAddress, Mittelgruppe31);

            // KnxRanges3LayerList is a SortedList keyed by start address. It keeps main groups in
            // ascending order, and its Add throws ArgumentException on a repeated start. Middle
            // groups reach it only through Childelements.
            newDataRoot.KnxDataRoot.KnxRanges3LayerList.Add(Hauptgruppe2.StartAddress, Hauptgruppe2);
            newDataRoot.KnxDataRoot.KnxRanges3LayerList.Add(Hauptgruppe3.StartAddress, Hauptgruppe3);

            SortedList<ushort, KnxRangeData> sortedBau = newDataRoot.KnxDataRoot.KnxRanges3LayerList;


            //KnxObjects erstellen
            KnxObjectData knxDimmer = new KnxObjectData();
            knxDimmer.Dpt = Dpt.Dimmer;
            // Only the dimmer object is linked to an address, the one whose Dpt is also Dimmer
            // (5634); knxSchalter, knxRot, knxGruen and knxBlau get none.
            knxDimmer.AssociatedKnxAdressList.Add(schaltuntergruppe2);


            KnxObjectData knxSchalter = new KnxObjectData();
            knxSchalter.Dpt = Dpt.Schalter;


            KnxObjectData knxRot = new KnxObjectData();
            knxRot.Dpt = Dpt.None;

            KnxObjectData knxGruen = new KnxObjectData();
            knxGruen.Dpt = Dpt.None;

            KnxObjectData knxBlau = new KnxObjectData();
            knxBlau.Dpt = Dpt.None;


            //DmxAdressen/Gruppen
            DmxChannelData MyDmxChannel = new DmxChannelData();
            MyDmxChannel.Description = "meinDimmerCh";
            // Channel numbers are 1, 12, 3, 4 and 5, and each channel holds exactly one KNX
            // object.
            MyDmxChannel.ChannelNumber = 1;
            MyDmxChannel.KnxObjectDataList.Add(knxDimmer);



            DmxChannelData MyDmxChannel2 = new DmxChannelData();
            MyDmxChannel2.Description = "meinSchalterCh";
            MyDmxChannel2.ChannelNumber = 12;
            MyDmxChannel2.KnxObjectDataList.Add(knxSchalter);

            
            DmxChannelData MyDmxChannel3 = new DmxChannelData();
            MyDmxChannel3.Description = "meinRotCh";
            MyDmxChannel3.ChannelNumber = 3;
            MyDmxChannel3.KnxObjectDataList.Add(knxRot);


            DmxChannelData MyDmxChannel4 = new DmxChannelData();
            MyDmxChannel4.Description = "meinGrünCh";
            MyDmxChannel4.ChannelNumber = 4;
            MyDmxChannel4.KnxObjectDataList.Add(knxGruen);

            DmxChannelData MyDmxChannel5 = new DmxChannelData();
            MyDmxChannel5.Description = "meinBlauCh";
            MyDmxChannel5.ChannelNumber = 5;
            MyDmxChannel5.KnxObjectDataList.Add(knxBlau);



            // The third group collects channels 3, 4 and 5, while the first two groups hold one
            // channel each.
            DmxGroupData DmxGroup1 = new DmxGroupData();
            DmxGroup1.Description = "Erste Gruppe";
            DmxGroup1.DmxChannelList.Add(MyDmxChannel);

            DmxGroupData DmxGroup2 = new DmxGroupData();
            DmxGroup2.Description = "Zweite Gruppe";
            DmxGroup2.DmxChannelList.Add(MyDmxChannel2);

            DmxGroupData DmxGroup3 = new DmxGroupData();
            DmxGroup3.Description = "Dritte Gruppe";
            DmxGroup3.DmxChannelList.Add(MyDmxChannel3);
            DmxGroup3.DmxChannelList.Add(MyDmxChannel4);
            DmxGroup3.DmxChannelList.Add(MyDmxChannel5);

            newDataRoot.DmxDataRoot.DmxGroupDataList.Add(DmxGroup1);
            newDataRoot.DmxDataRoot.DmxGroupDataList.Add(DmxGroup2);
            newDataRoot.DmxDataRoot.DmxGroupDataList.Add(DmxGroup3);


            return newDataRoot;
        }

    }
}
