namespace URunWebAPI.Core {
}
