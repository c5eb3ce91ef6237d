// The Reading panel of each binary model that UCMainReader creates. The models read alike, so each
// is the shared UCReadingBase; VS630 adds its auto-tune options panel.
using IDManager.View.Reading.Tuning;

namespace IDManager.View.Reading.VS110
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS111
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS120
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS200
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS210
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS600
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS601
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS602
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS610
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS620
{
    public class UCReading : UCReadingBase { }
}

namespace IDManager.View.Reading.VS630
{
    public class UCReading : UCReadingBase
    {
        protected override IUCTuningSetting CreateTuningSetting() => new UCTuneSettings();
    }
}

namespace IDManager.View.Reading.VS640
{
    public class UCReading : UCReadingBase { }
}
