// Namespaces that files name in their using lines and that hold nothing of their own.
namespace AutoCorrect.Core.DetectCorrection { }
namespace AutoCorrect.Core.Events { }
namespace AutoCorrect.Core.Extensions { }
namespace AutoCorrect.Core.FileHelper { }
namespace AutoCorrect.Core.StorageInMemory { }
namespace AutoCorrect.Database.Queries { }
namespace AutoCorrect.UI.Commands { }
namespace AutoCorrect.UI.ViewModels.Emailing { }
namespace AutoCorrect.UI.ViewModels.Shell { }
namespace GlobalAutoCorrect.LoggingService.Core { }
