using eboxcore.route.hard;
using System.Collections.Generic;

namespace eboxcore.route
{
    /// <summary>
    /// 图谱: the box's relay matrix as hards and their sub-nodes.
    ///   64 nodes (module positions, endpoints 1..1024: node (e-1)/16+1, pin (e-1)%16+1); node n
    ///   hangs on vertical bus (n-1)/4+1.
    ///   16 vertical buses in four columns of four: bus b and b+4 are joined by isolating switch b
    ///   (1..12); the top buses 1..4 have crosspoints to the 16-line global bus.
    ///   The global bus reaches the four signal-input terminals (endpoints 1025..1032) on lines 8..5
    ///   and the four signal-output terminals (endpoints 1033..1040) on lines 16..13.
    /// Init builds it once; the Instance is built on first use.
    /// </summary>
    public class AtlasFactory
    {
        private static AtlasFactory instance;

        public static AtlasFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AtlasFactory();
                    instance.Init();
                }
                return instance;
            }
        }

        public List<HardNode> NodeList { get; private set; }
        public List<VerticalBus> VerticalBusList { get; private set; }
        public List<VerticalBusIsolatingSwitch> SwitchList { get; private set; }
        public GlobalBus _GlobalBus { get; private set; }
        public AbstractHard _SignalInput { get; private set; }
        public AbstractHard _SignalOutput { get; private set; }

        /// <summary>
        /// Every hard, in the order their routes are built.
        /// </summary>
        public List<AbstractHard> HardList { get; private set; }

        public void Init()
        {
            if (HardList != null) return;
            List<AbstractHard> hards = new List<AbstractHard>();
            VerticalBusList = new List<VerticalBus>();
            for (int i = 1; i <= 16; i++)
                VerticalBusList.Add(Build(hards, new VerticalBus { No = i }));
            SwitchList = new List<VerticalBusIsolatingSwitch>();
            for (int i = 1; i <= 12; i++)
                SwitchList.Add(Build(hards, new VerticalBusIsolatingSwitch { No = i }));
            NodeList = new List<HardNode>();
            for (int i = 1; i <= 64; i++)
                NodeList.Add(Build(hards, new HardNode { No = i, Bus = VerticalBusList[(i - 1) / 4] }));
            _GlobalBus = Build(hards, new GlobalBus());
            _SignalInput = Build(hards, new SignalInput { No = 1 });
            _SignalOutput = Build(hards, new SignalOutput { No = 2 });
            HardList = hards;
        }

        private static T Build<T>(List<AbstractHard> hards, T hard) where T : AbstractHard
        {
            hard.BuildSubNode();
            hards.Add(hard);
            return hard;
        }

        /// <summary>
        /// The sub-node of a line endpoint (see the class comment), or null out of range.
        /// </summary>
        public SubNode GetSubNode(int endpoint)
        {
            if (endpoint >= 1 && endpoint <= 1024)
                return NodeList[(endpoint - 1) / 16].SubNodes[(endpoint - 1) % 16];
            if (endpoint >= 1025 && endpoint <= 1032)
                return _SignalInput.SubNodes[(endpoint - 1025) % 4];
            if (endpoint >= 1033 && endpoint <= 1040)
                return _SignalOutput.SubNodes[(endpoint - 1033) % 4];
            return null;
        }
    }
}
