namespace TACInstaller {
    // What the program does: a full install, or an update of the files changed since the local version
    enum InstallType {
        Installer,
        Updater
    }
}
