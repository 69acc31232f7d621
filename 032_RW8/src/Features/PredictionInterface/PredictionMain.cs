using System;
using System.Collections;
using AxPREDENGINELib;

namespace PredictionInterface
{
	public delegate void PredSpellCheckWordChangeHandler(string word);
	public delegate ArrayList GetSpellSoundexChangeHandler(string word);

	/// <summary>
	/// Progress of a prediction file download or build, in percent.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		public int iProgressCount;

		public ProgressEventArgs(int progressCount)
		{
			iProgressCount = progressCount;
		}
	}

	/// <summary>
	/// The toolbar's one prediction manager. It holds the word-prediction engine (the COM control
	/// of 005/019) and passes the engine's progress (loading and building prediction files) and spell-check notices on to the toolbar.
	/// </summary>
	public class PredictionMain
	{
		public delegate void ProgressChanged(object source, ProgressEventArgs e);

		public event PredSpellCheckWordChangeHandler PredSpellCheckWord;
		public event GetSpellSoundexChangeHandler GetSoundexSuggestions;
		public event ProgressChanged OnProgressChangeHandler;

		private static PredictionMain _instance;
		private readonly AxPredengine _engine;

		private PredictionMain(ApplicationSettings settings)
		{
			_engine = new AxPredengine();
			_engine.progress += new _DPredengineEvents_progressEventHandler(_engine_progress);
			_engine.buildProgress += new _DPredengineEvents_buildProgressEventHandler(_engine_buildProgress);
			_engine.spellcheck += new _DPredengineEvents_spellcheckEventHandler(_engine_spellcheck);
		}

		/// <summary>
		/// The first call creates the manager with these settings; later calls return it.
		/// </summary>
		public static PredictionMain GetInstance(ApplicationSettings settings)
		{
			if (_instance == null)
			{
				_instance = new PredictionMain(settings);
			}
			return _instance;
		}

		private void _engine_progress(object sender, _DPredengineEvents_progressEvent e)
		{
			if (OnProgressChangeHandler != null)
			{
				OnProgressChangeHandler(this, new ProgressEventArgs(e.percent));
			}
		}

		private void _engine_buildProgress(object sender, _DPredengineEvents_buildProgressEvent e)
		{
			if (OnProgressChangeHandler != null)
			{
				OnProgressChangeHandler(this, new ProgressEventArgs(e.percentage));
			}
		}

		private void _engine_spellcheck(object sender, _DPredengineEvents_spellcheckEvent e)
		{
			if (PredSpellCheckWord != null)
			{
				PredSpellCheckWord(e.word);
			}
		}
	}
}
